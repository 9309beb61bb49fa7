/*
 * Implements script commands run by the SIM interpreter. Each Execute pulls its arguments from the
 * execution context EC's token stream, usually variable, then comma, then value, and either writes
 * results back with assign_value_to_variable or sets flags on Global, EC.Global or the Engine.
 * String commands clamp or reject lengths against the target variable's element size, so a result
 * never exceeds the declared width. Timer commands share one list of at most five entries in
 * EC.Global, and several commands are also allowed outside an event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElmetorSystem.Hardware.PosPrinter;
using Elmetor.PosCore.Logging;
using Elmetor.PosCore.Text;



namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    /// <summary>
    /// Fills a string variable with repeats of the first character of the source string. The count
    /// defaults to the variable's element size and is clamped to 0..size: with size 10 and source
    /// "*", a count of 4 gives "****", 20 gives ten stars and -3 gives an empty string.
    /// </summary>
    class SetString : SimCoreCommand
    {
        public override void Execute()
        {
            variable_instance_type var_detail = new variable_instance_type();
            value_type temp_value = new value_type();

            //this command copies as many copies of one character as requested into a string
            //
            //We will parse for 
            // 1. A string variable - variable to set
            // 2. A string  - characters to copy
            // 3. (optional) A number of bytes to copy. This number will be calculated from the 
            //    size of the variable if the size is not specified


            /*****************************
             * Get variable to set
             *****************************/

            EC.get_next_lstring(ref var_detail, get_value_option_type.GT_CHECK_FOR_COMMA);
            string destination_char = var_detail.var_def.Data[0].Str;
            int string_length = var_detail.var_def.size_of_element_in_bytes;


            /***************************************
             * Get paramters (string and length)
             ***************************************/

            if (EC.get_next_string(ref temp_value, get_value_option_type.GT_CHECK_NOTHING))
            {
                EC.NextToken(); //move to comma
                EC.get_next_number(ref string_length, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);
            }

            //only if string data one char to copy
            if (temp_value.Str.Length == 0)
                return;

            var ch = temp_value.Str[0];

            //make sure count is not greater than actual request
            if (string_length > var_detail.var_def.size_of_element_in_bytes)
            {
                string_length = var_detail.var_def.size_of_element_in_bytes;
            }

            //not allow negative string lengths
            if (string_length < 0)
            {
                string_length = 0;
            }

            EC.assign_value_to_variable(var_detail, new value_type(new String(ch, string_length)));
        }
    }
    class SetSignOnLeft : SimCoreCommand
    {
        public override void Execute()
        {
            Global.SignOnLeft = true;
        }
    }
    class SetSignOnRight : SimCoreCommand
    {
        public override void Execute()
        {
            Global.SignOnLeft = false;
        }
    }
    /// <summary>
    /// Copies a string into a string variable, keeping printable characters plus LF and CR and
    /// dropping every other control character. Each kept character counts toward the variable's
    /// element size, and exceeding it throws: "A", tab, "B", CR, LF into size 3 keeps A, B and CR,
    /// then the LF at position 3 throws StringOverflow.
    /// </summary>
    class MakeAscii : SimCoreCommand
    {
        public override void Execute()
        {
            variable_instance_type var_detail = new variable_instance_type();
            value_type temp_value = new value_type();
            int length;
            int position;

           
            EC.get_next_string(ref temp_value, get_value_option_type.GT_CHECK_FOR_COMMA);
            EC.get_next_lstring(ref var_detail, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);


            length = var_detail.var_def.size_of_element_in_bytes;
            System.Text.StringBuilder asciiString = new System.Text.StringBuilder();

            position = 0;
            foreach (var ch in temp_value.Str.ToCharArray())
            {
                if (Char.IsControl(ch))
                {
                    if (ch == '\x0A' || ch == '\x0D')
                    {
                        if (position >= length)
                        {
                            throw new SimLineException(SimLineExceptionType.StringOverflow, EC);
                        }
                        
                        asciiString.Append(ch);
                        position += 1;
                    }
                }
                else
                {
                    if (position >= length)
                    {
                        throw new SimLineException(SimLineExceptionType.StringOverflow, EC);
                    }

                    asciiString.Append(ch);
                    position += 1;
                }
            }
            EC.assign_value_to_variable(var_detail, new value_type(asciiString.ToString()));
        }
    }
    /// <summary>
    /// Works like MakeAscii, except that every control character, CR and LF included, is dropped,
    /// and only kept characters count toward the size limit.
    /// </summary>
    class MakeUnicode : SimCoreCommand
    {
        public override void Execute()
        {
            variable_instance_type var_detail = new variable_instance_type();
            value_type temp_value = new value_type();
            int length;
            int position;

            EC.get_next_string(ref temp_value, get_value_option_type.GT_CHECK_FOR_COMMA);
            EC.get_next_lstring(ref var_detail, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);

            length = var_detail.var_def.size_of_element_in_bytes;
            System.Text.StringBuilder unicodeString = new System.Text.StringBuilder();

            position = 0;
            foreach (Char ch in temp_value.Str.ToCharArray())
            {
                if (!Char.IsControl(ch))
                {
                    if (position >= length)
                    {
                        throw new SimLineException(SimLineExceptionType.StringOverflow, EC);
                    }
                    unicodeString.Append(ch);
                    position += 1;
                }
            }
            EC.assign_value_to_variable(var_detail, new value_type(unicodeString.ToString()));
        }
    }

    /// <summary>
    /// Sets every element of an array variable to one value. When an explicit value follows a comma
    /// it is used for all elements; otherwise strings and keys get an empty string, integers 0 and
    /// monetary values zero, and other types keep a default value_type.
    /// </summary>
    class ClearArray : SimCoreCommand
    {
        public override void Execute()
        {
            variable_instance_type var_detail = new variable_instance_type();
            value_type temp_value = null;

            if (EC.get_next_list(ref var_detail, get_value_option_type.GT_CHECK_NOTHING))
            {
                EC.NextToken(); //move to comma
                temp_value = EC.evaluate_expression();
            }

            if (temp_value == null)
            {
                temp_value = new value_type();

                switch (var_detail.type)
                {
                    case value_definition_type.EXP_STRING:
                        temp_value.Str = string.Empty;
                        break;
                    case value_definition_type.EXP_INTEGER:
                        temp_value.Int = 0;
                        break;
                    case value_definition_type.EXP_MONETARY:
                        temp_value.Dec = decimal.Zero;
                        break;
                    case value_definition_type.EXP_KEY:
                        temp_value.Str = string.Empty;
                        break;
                }
            }

            // Loop through CLEAR/SET entire array with required
            var_detail.element = 0;
            while (var_detail.element < var_detail.var_def.elements_in_array)
            {
                EC.assign_value_to_variable(var_detail, temp_value);
                ++var_detail.element;
            }
            // End of line is checked only after all elements are written, so trailing junk is
            // reported after the array has changed.
            EC.VerifyEndOfLine();
        }
    }
    class GetTime : SimCoreCommand
    {
        const int NUM_TIME_VAR = 8;
        /// <summary>
        /// A static buffer shared by all instances, refilled at the start of each Execute.
        /// </summary>
        private static int[] TimeVar = new int[NUM_TIME_VAR];
        static void GetCurrentTime()
        {
            DateTime now = DateTime.Now;

            // Slot order is fixed by the parameter order: year, month, day, hour, minute, second,
            // day of week (DayOfWeek, Sunday being 0) and day of year.
            TimeVar[0] = now.Year;
            TimeVar[1] = now.Month;
            TimeVar[2] = now.Day;
            TimeVar[3] = now.Hour;
            TimeVar[4] = now.Minute;
            TimeVar[5] = now.Second;
            TimeVar[6] = (int)now.DayOfWeek;
            TimeVar[7] = now.DayOfYear;
        }
        public override void Execute()
        {
            GetCurrentTime();

            variable_instance_type var_detail = new variable_instance_type();
            value_type temp_value = new value_type();

            // Watch optional variables, separated by commas.
            for (int i=0;i<NUM_TIME_VAR;i++)
            {
                if (EC.Token.TokenType == SimTokenType.Comma)
                {
                    EC.NextToken();
                }
                else
                {
                    EC.get_next_lvalue(ref var_detail, get_value_option_type.GT_CHECK_NOTHING);
                    temp_value.Int = TimeVar[i];
                    EC.assign_value_to_variable(var_detail, temp_value);

                    if (EC.AtEOL)
                        break;

                    EC.VerifyCurrentTokenType(SimTokenType.Comma, 
								PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedCommaOrCloseParentheses),
								true);
                }
            }
        }
    }
    class DiscardGlobalVar : SimCoreCommand
    {
        public override void Execute()
        {
            Global.RetainGlobalVar = false;
        }
    }
    class RetainGlobalVar : SimCoreCommand
    {
        /// <summary>
        /// Only this half of the pair may run outside an event.
        /// </summary>
        public override bool AllowedOutsideEvent { get { return true; } }

        public override void Execute()
        {
            Global.RetainGlobalVar = true;
        }
    }

    class ExitCancel : SimCoreCommand
    {
        public override void Execute()
        {
            // Both exit commands set ExitEvent and differ only in the return code left in Global.
            Global.ExitEvent = true;
            Global.ReturnCode = IslReturnType.ISL_CANCEL;
        }
    }
    class ExitContinue : SimCoreCommand
    {
        public override void Execute()
        {
            Global.ExitEvent = true;
            Global.ReturnCode = IslReturnType.ISL_CONTINUE;
        }
    }
    class ExitOnCancel : SimCoreCommand
    {
        public override void Execute()
        {
            Global.ContinueOnCancel = false;
        }
    }
    class ContinueOnCancel : SimCoreCommand
    {
        public override void Execute()
        {
            Global.ContinueOnCancel = true;
        }
    }
    /// <summary>
    /// Implements Mid(var, start, len) = str on a string variable, with start counted from 1. Value
    /// "HELLO" of size 10, with Mid(v,3,2)="xyz", keeps "HE", inserts "xy", then copies the rest
    /// from index 4, giving "HExyO".
    /// </summary>
    class Mid : SimCoreCommand
    {
        public override void Execute()
        {
            int std_size;
            int start;
            int len;
            int len_to_end;

            value_type mStart;
            value_type length;

            value_type replacement_str;
            variable_instance_type var_info = new variable_instance_type();

            EC.VerifyCurrentTokenType(SimTokenType.LeftParenthesis, 
								PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedOpenParentheses),
								true);

            var_info = EC.get_variable_instance(EC.Token, false);
            if (var_info == null)
            {
				throw new SimTokenException(SimTokenExceptionType.VariableUndefined, EC, EC.Token);
            }

			if (var_info.type != value_definition_type.EXP_STRING)
			{
				throw new SimTokenException(SimTokenExceptionType.ExpectedStringVariable, EC, EC.Token);
			}

			EC.VerifyCurrentTokenType(SimTokenType.Comma, 
								PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedCommaOrCloseParentheses),
								true);

            mStart = EC.evaluate_integer_expression();

            EC.VerifyCurrentTokenType(SimTokenType.Comma, 
								PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedCommaOrCloseParentheses),
								true);

            length = EC.evaluate_integer_expression();

            EC.VerifyCurrentTokenType(SimTokenType.RightParenthesis, 
								PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedCloseParentheses),
								true);

            EC.VerifyCurrentTokenType(SimTokenType.Equals, 
								PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedEquals),
								true);

            replacement_str = EC.evaluate_expression();
			if (replacement_str.type != value_definition_type.EXP_STRING)
			{
				throw new SimTokenException(SimTokenExceptionType.ExpectedStringVariable, EC, EC.Token);
			}

            value_type var_data = EC.assign_variable_to_value(var_info);
            std_size = var_info.var_def.size_of_element_in_bytes;
            start = mStart.Int;
            len = length.Int;

            // len is capped to the room left after start, so it cannot run past the variable's
            // size; a start beyond the size makes len 0.
            len_to_end = std_size - start + 1;
            if (len_to_end < 0)
                len_to_end = 0;

            if (len_to_end < len)
                len = len_to_end;

            if (start < 1)
            {
                throw new SimLineException(SimLineExceptionType.StartPositionInvalid, EC);
            }

            /* Allow for zero length strings */
            if (len < 0)
            {
                throw new SimLineException(SimLineExceptionType.LengthInvalid, EC);
            }

            System.Text.StringBuilder new_value = new System.Text.StringBuilder();

            // Characters before start stay as they are, capped at the variable size.
            int end_of_unchanged_data = start - 1;
            if (end_of_unchanged_data > std_size)
                end_of_unchanged_data = std_size;

            //copy start segment
            int index = 0;
            for (; ; )
            {
                if (index >= end_of_unchanged_data)
                    break;

                if (index >= var_data.Str.Length)
                    break;

                new_value.Append(var_data.Str.Substring(index, 1));
                index++;
            }

            //pad to first character to replace
            for (; ; )
            {
                if (new_value.Length >= end_of_unchanged_data)
                    break;
                new_value.Append(" ");
            }

            // Need to make sure not to append more string data than length

            int truncated_length = Math.Min(len, replacement_str.Str.Length);

            new_value.Append(replacement_str.Str.Substring(0, truncated_length));

            //copy end segment
            for (index = end_of_unchanged_data + truncated_length; index < std_size && index < var_data.Str.Length; index++)
            {
                new_value.Append(var_data.Str.Substring(index, 1));
            }

            EC.assign_value_to_variable(var_info, new value_type(new_value.ToString()));
        }
    }

    class MSleep : SimCoreCommand
    {
        public override void Execute()
        {
            int nUSecs = 0;

            EC.get_next_number(ref nUSecs, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);
            IslMsleep(nUSecs);
        }

        /// <summary>
        /// Blocks the calling thread for the given milliseconds; zero or negative returns at once.
        /// </summary>
        void IslMsleep(int ms)
        {
            if (ms > 0)
                System.Threading.Thread.Sleep(ms);
        }
    }

    class UseCompatFormat : SimCoreCommand
    {
        public override void Execute()
        {
            EC.Global.MsgFormat = MsgFormatEnum.MF_COMPAT_FORMAT;
        }
    }
    class UseISLFormat : SimCoreCommand
    {
        public override void Execute()
        {
            EC.Global.MsgFormat = MsgFormatEnum.MF_ISL_FORMAT;
        }
    }
    class UseISLTimeOuts : SimCoreCommand
    {
        public override bool AllowedOutsideEvent { get { return true; } }

        public override void Execute()
        {
            EC.Global.AllowTimeouts = true;
        }
    }
    class UseSTDTimeOuts : SimCoreCommand
    {
        public override void Execute()
        {
            EC.Global.AllowTimeouts = false;
        }
    }

    class SetReRead : SimCoreCommand
    {
        public override bool AllowedOutsideEvent { get { return true; } }

        public override void Execute()
        {
            EC.Global.RereadSet = true;
        }
    }

    class TimerSet : SimCoreCommand
    {
        public override void Execute()
        {
            int Secs = 0 ; // default to 0
            EC.get_next_number(ref Secs, get_value_option_type.GT_CHECK_FOR_COMMA);
            // The event ID is taken from the rest of the line through format_line, with 32 as its
            // first argument; TimerReset reads it the same way so the IDs match.
            string EventID = EC.format_line(32, (char)0, false, false);
            if (EC.Global.TimerEntry == null)
            {
                EC.Global.TimerEntry = new List<timer_entry_type>(5);
            }
            // The count includes entries that TimerReset marked dead but left in the list, so dead
            // timers still use up one of the five slots.
            if (EC.Global.TimerEntry.Count >= 5)
            {
                throw new SimLineException(SimLineExceptionType.TooManyTimers, EC);
            }
            timer_entry_type timer_data = new timer_entry_type();
            timer_data.time_interval = Secs;
            // Expiry is fixed now as current time plus the interval; a zero interval makes the
            // timer due at once.
            timer_data.time_expired = DateTime.Now.AddSeconds(timer_data.time_interval);
            timer_data.event_id = EventID;
            EC.Global.TimerEntry.Add(timer_data);
        }
    }

    class TimerReset : SimCoreCommand
    {
        public override void Execute()
        {
            string EventID = EC.format_line(32, (char)0, false, false);
            if (EC.Global.TimerEntry == null)
            {
                return;
            }
            // Every entry with this event ID is marked, not just the first.
            foreach (timer_entry_type timer_data in EC.Global.TimerEntry)
            {
                if (timer_data.event_id == EventID)
                {
                    //
                    // The entry is not removed, because the same Timer event
                    // may be set in two different KeyModes. Instead the event
                    // is marked as being dead, so it will still be removed
                    // after the expiry time.
                    //
                    timer_data.dead = true;
                }
            }
        }
    }

    class TimerResetAll : SimCoreCommand
    {
        public override void Execute()
        {
            if (EC.Global.TimerEntry == null)
            {
                return;
            }
            foreach (timer_entry_type timer_data in EC.Global.TimerEntry)
            {
                timer_data.dead = true;
            }
        }
    }

    class SubscribeToEvent : SimCoreCommand
    {
        public override void Execute()
        {
            // The event description is parsed from the script line and handed to the engine;
            // unsubscribing parses it the same way.
            SimExtensibilityEvent extEvent = SimExtensibilityEvent.GetEventDescription(EC);
            Engine.SubscribeToEvent(extEvent);
        }
    }
    class UnsubscribeFromEvent : SimCoreCommand
    {
        public override void Execute()
        {
            SimExtensibilityEvent extEvent = SimExtensibilityEvent.GetEventDescription(EC);
            Engine.UnsubscribeFromEvent(extEvent);
        }
    }
    class UnsubscribeFromAllEvents : SimCoreCommand
    {
        public override void Execute()
        {
            Engine.UnsubscribeFromAllEvents();
        }
    }


}
