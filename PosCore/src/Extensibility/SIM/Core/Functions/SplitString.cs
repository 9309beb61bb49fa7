/*
 * Splits a string on a delimiter and returns the pieces as a list value. Both arguments must be
 * strings, and the delimiter must not be empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Functions
{
    // SplitString(string, word/string)
    class SplitString : SimCoreFunction
    {
        public override bool AllowedOutsideEvent { get { return true; } }
        public override int NumberOfArguments { get { return 2; } }
        public override bool WillProcessArguments { get { return false; } }

        public override value_type Execute(List<value_type> arguments)
        {
            if (arguments[0].type != value_definition_type.EXP_STRING)
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            string str = arguments[0].Str;

            if (arguments[1].type != value_definition_type.EXP_STRING)
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            string delimterStr = arguments[1].Str;
            if (delimterStr.Length == 0)
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);

            // Only the first delimiter character is used: "a,b;c" with delimiter ",;" gives "a"
            // and "b;c". Adjacent delimiters produce empty pieces.
            ArrayList al = new ArrayList(str.Split(delimterStr[0]));

            return new value_type(al);
        }
    }
}
