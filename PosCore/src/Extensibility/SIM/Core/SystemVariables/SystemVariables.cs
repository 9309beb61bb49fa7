using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Elmetor.PosCore.Extensibility.SIM.Core.SystemVariables
{
    // Pre-defined global uninitialized constant variable
    class Platform : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get { return new value_type("Simphony"); }
        }


    }

    #region RandomNumber
    // $Random Special global variable - uninitialized
    class Random : SimCoreSystemVariable
    {
        /// <summary>
        /// A single shared generator is used because new Random instances created close together
        /// can get the same time-based seed and repeat the same sequence. System.Random is not
        /// thread-safe, so concurrent reads of $Random share its state without locking.
        /// </summary>
        static System.Random rand = new System.Random();		// static so it is initialized only once


        // Only getter
        internal override value_type Value
        {
            // Next() returns a non-negative int from 0 up to but not including int.MaxValue.
            get { return new value_type(rand.Next()); }
        }


    }
    #endregion RandomNumber

    #region SecondsInCurrentMinute
    // $Second Special global variable - uninitialized
    class Second : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            // Local clock seconds, 0-59; each read samples the clock again, so two reads in one
            // statement can differ.
            get { return new value_type(System.DateTime.Now.Second); }
        }
    }
    #endregion  SecondsInCurrentMinute

    #region Warnings_Are_Fatal
    class Warnings_Are_Fatal : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Returns the stored integer as it stands, so any non-zero value set by a script
                // reads back unchanged, not normalized to 1.
                return new value_type(Global.WarningsAreFatal);
            }
            set
            {
                // Stores the raw integer with no range check; the flag is kept as an int rather
                // than a bool.
                Global.WarningsAreFatal = value.Int;
            }
        }
    }
    #endregion Warnings_Are_Fatal

    #region DayOfWeek
    // Sunday = 0
    // Monday = 1
    // Tuesday = 2
    // Wednesday = 3
    // Thursday = 4
    // Friday = 5
    // Saturday = 6
    class WeekDay : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            // Casting DayOfWeek gives the 0-6 numbering in the table above, for example Wednesday
            // reads back as 3.
            get { return new value_type((int)System.DateTime.Now.DayOfWeek); }
        }
    }
    #endregion DayOfWeek

    #region YearOfDateTimeNow
    // Years since 1900
    class Year : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            // Example: in local year 2024 this returns 124, so scripts must add 1900 to get the
            // calendar year.
            get { return new value_type(System.DateTime.Now.Year - 1900); }
        }
    }
    #endregion YearOfDateTimeNow

    #region YearDay
    // Ordinal day of the year , Jan 1 = 1
    class YearDay : SimCoreSystemVariable   // yday
    {
        // Only getter
        internal override value_type Value
        {
            // DayOfYear runs from 1 to 365, or to 366 in a leap year, so Dec 31 is 366 in a leap
            // year.
            get { return new value_type(System.DateTime.Now.DayOfYear); }
        }
    }
    #endregion YearDay

    #region Epoch
    // Epoch of System Clock - UTC
    class Epoch : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // The epoch is built with DateTimeKind.Utc and compared with UtcNow, so local time
                // zone and daylight saving do not shift the result.
                System.DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // TotalSeconds is a double that keeps the fractional part, so the value includes
                // sub-second precision and is not an integer.
                double epochTimestamp = (System.DateTime.UtcNow - epoch).TotalSeconds;
                return new value_type(epochTimestamp);
            }
        }
    }
    #endregion Epoch

    #region NUL
    // Control character 0x10
    class Nul : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            // This yields the character with code 0x10, not code 0; the comment above names the
            // actual character returned.
            get { return new value_type(((char)(0x10)).ToString()); }
        }
    }
    #endregion Nul

    #region FieldStatus
    // Data Field status, set when data entered or last enter  was TAB
    class FieldStatus : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Returned as the strings "Y"/"N", not 1/0, so scripts must compare it against the
                // letters.
                if (Global.FieldStatus)
                    return new value_type("Y");
                else
                    return new value_type("N");
            }
        }
    }
    #endregion FieldStatus

    #region FileIoSeparator
    class File_Separator : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            // Returns the current separator as a one-character string.
            get { return new value_type(Global.FileIoSeparator.ToString()); }
            set
            {
                // A null or empty string is ignored and the previous separator is kept.
                if ((value.Str != null) && (value.Str.Length > 0))
                {
                    // Only the first character is used; for example, setting ",;" stores ','.
                    Global.FileIoSeparator = value.Str[0];
                }
            }
        }
    }
    #endregion FileIoSeparator

    #region IgnorePrompt
    // original values allowed to be read and set - can be either 0,1 or boolean 
    class IgnorePrmt : SimCoreSystemVariable
    {

        internal override value_type Value
        {
            get
            { return (new value_type((Global.IgnorePrompt == true) ? 1 : 0)); }
            // Any value greater than zero enables the flag, while zero and negative values disable
            // it. This differs from the other flags here, which treat any non-zero value,
            // negatives included, as true.
            set { Global.IgnorePrompt = ((value.Int > 0) ? true : false); }
        }

    }
    #endregion IgnorePrompt

    #region InputStatus
    class InputStatus : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Exposed as 1/0 integers, unlike FieldStatus and MagStatus, which use "Y"/"N".
                if (Global.InputStatus == true)
                {
                    return (new value_type(1));
                }
                else
                {
                    return (new value_type(0));
                }
            }
        }


    }
    #endregion InputStatus

    #region Unicode
    // Always 1 because we always use unicode
    // Only getter
    class IsUnicode : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return (new value_type(1));

            }
        }

    }
    #endregion Unicode

    #region Line
    // Line number of the currently executing event
    class Line : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // -1 is the sentinel for having no current line, for example when read outside
                // line execution.
                return (new value_type(EC.Line != null ? EC.Line.LineNumber : -1));

            }
        }


    }
    #endregion Line

    #region MagStatus
    // Default is "N"
    class MagStatus : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // A null EC.Global yields "N" instead of throwing.
                if (EC.Global != null && EC.Global.MagStatus) // mag device is in use
                {
                    return (new value_type("Y")); //return true value
                }
                else
                {
                    return (new value_type("N")); // return false value
                }
            }
        }

    }
    #endregion MagStatus

    #region emon_obj_num
    // Default is 0
    class Obj : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                if (EC.Global != null)
                {
                    // EC.Global being null gives the 0 default below.
                    return (new value_type(EC.Global.EmonObjNum));
                }
                else
                {
                    return (new value_type(0));
                }

            }
        }


    }
    #endregion emon_obj_num

    #region pickup_loan_amt
    // Default is 0
    class PickUpLoan : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                if (EC.Global != null)
                {
                    return (new value_type(EC.Global.PickupLoanAmt));
                }
                else
                {
                    return (new value_type(0));
                }

            }
        }


    }
    #endregion pickup_loan_amt

    #region PrintStatus
    // Status of most recent print
    class PrintStatus : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Unlike the neighbouring getters, this does not check EC.Global for null, so it
                // throws when no global context exists.
                return (new value_type(EC.Global.PrintStatus == true ? "Y" : "N"));

            }
        }


    }
    #endregion  PrintStatus

    #region emon_qty
    // Default is 0
    class Qty : SimCoreSystemVariable
    {

        // Only getter
        internal override value_type Value
        {
            get
            {
                if (EC.Global != null)
                {
                    return (new value_type(EC.Global.EmonQty));
                }
                else
                {
                    return (new value_type(0));
                }

            }
        }

    }
    #endregion emon_qty

    #region AnsiRedOffChar
    // for printers
    class RedOff : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Character code 20, returned as a one-character string for embedding in print
                // text.
                return (new value_type(char.ToString((Char)20)));    // DC4
            }
        }


    }
    #endregion AnsiRedOffChar

    #region AnsiRedOnChar
    // for printers                     
    class RedOn : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Character code 19, the counterpart of RedOff above.
                return (new value_type(char.ToString((char)19))); // DC3
            }
        }


    }
    #endregion AnsiRedOnChar

    #region RxMsg
    // returns the current pms rx buffer as a string, terminating only on a FS character.  This allows us to send
    //   complex strings, including the terminator... handy for debugging.
    class RxMsg : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Only text up to the first FS (0x1C) is returned; the buffer itself is left
                // unchanged. With no FS present, the whole buffer is returned.
                string theMessage = Global.PmsRxBuffer.ToString();
                int index = Global.PmsRxBuffer.ToString().IndexOf('\u001C'); // FS character
                if (index >= 0)
                {
                    // Return everything before the found index
                    return (new value_type(theMessage.Substring(0, index)));
                }
                else
                {
                    return (new value_type(theMessage));
                }

            }

        }
    }
    #endregion RxMsg


    #region ShowPmsMessages
    class ShowPmsMessages : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return (new value_type(Global.ShowPmsMessages ? 1 : 0));
            }
            set
            {
                // Any non-zero value, negative included, counts as true; the getter always reads
                // back as 0 or 1.
                Global.ShowPmsMessages = ((value.Int == 0) ? false : true);
            }
        }

    }
    #endregion ShowPmsMessages

    #region StrictArguments
    class StrictArgs : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get { return new value_type(Global.StrictArgs ? 1 : 0); }
            set
            {
                Global.StrictArgs = ((value.Int == 0) ? false : true);
            }
        }

    }
    #endregion StrictArguments

    #region Trace
    class Trace : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get { return (new value_type(Global.LogProgramLines ? 1 : 0)); }
            set
            {
                // The flag changes before the debug message is written, so the message reports the
                // new state.
                Global.LogProgramLines = ((value.Int == 0) ? false : true);

                string debugTag = EC.GetDebugMarker();
                // The message logs both the resulting bool and the raw integer that was assigned,
                // for example "True (value was 5)".
                string debugMessage = string.Format("[@trace set to {0} (value was {1})]", Global.LogProgramLines, value.Int);
                EC.DebugOutput(debugTag, debugMessage, false);
            }
        }

    }
    #endregion Trace

    #region debug_trace

    class DebugTrace : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return (new value_type(Global.DebugLogProgramLines ? 1 : 0));
            }
            set
            {
                Global.DebugLogProgramLines = ((value.Int == 0) ? false : true);
            }
        }

    }
    #endregion debug_trace

    #region syslog_trace
    class SysLogTrace : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return (new value_type(Global.SystemLogProgramLines ? 1 : 0));
            }
            set
            {
                Global.SystemLogProgramLines = ((value.Int == 0) ? false : true);
            }
        }
    }
    #endregion syslog_trace

    #region BootSerialNumber
    // returns boot server serial number
    class BootSerialNum : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // A null serial number becomes an empty string, so scripts never receive a null
                // string here.
                string retval = string.Empty;
                if (Global.BootSerialNumber != null)
                {
                    retval = Global.BootSerialNumber;
                }
                return (new value_type(retval));
            }
        }
    }
    #endregion BootSerialNumber

    #region BootSerialString
    // returns boot server serial number
    class BootSerialStr : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Same logic as BootSerialNum; both variables return the same value.
                string retval = string.Empty;
                if (Global.BootSerialNumber != null)
                {
                    retval = Global.BootSerialNumber;
                }
                return (new value_type(retval));
            }
        }
    }
    #endregion BootSerialString

    #region DayOfMonthNow
    // Day of the month, 1-31
    class Day : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            // Local day of the month, 1-31.
            get { return new value_type(System.DateTime.Now.Day); }
        }
    }
    #endregion DayOfMonthNow

    #region Null
    // Returns a variable whose object is null
    class Null : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            // Obj is set to null explicitly, giving scripts a value they can compare against null
            // object references.
            get
            {
                // Truly return an uninitialized variable which is supposed to be null
                return (new value_type()
                {
                    Obj = null
                });
            }
        }
    }
    #endregion Null

    #region Header
    class Header : SimCoreSystemVariable
    {
        // Indicate this is an array system variable
        internal override bool IsArray { get { return true; } }
        internal override value_type this[int index]
        {
            get
            {
                // Read only 
                string retval = string.Empty;
                // The fixed 1-48 range is checked first, so out-of-range indices fail even outside
                // a print-header event.
                CheckSystemVariableTokenIndex(index, 1, 48); // 48 is the header line limit
                // Outside PRINT_HEADER, in-range reads return an empty string instead of the
                // buffer contents.
                if ((Global.EventType == EventTypes.PrintHeader))
                {
                    if (Global.HeaderBuffer != null)
                    {
                        // A second check keeps the index within the lines already stored; reading
                        // index 5 when only 3 lines exist fails this check.
                        CheckSystemVariableTokenIndex(index, 1, Global.HeaderBuffer.Count);
                        // Script indices are 1-based and the list is 0-based, so index 1 reads
                        // element 0.
                        retval = Global.HeaderBuffer[index - 1]; // extensibility uses 0- based array
                    }
                }
                return (new value_type(retval));
            }
            // Writes outside a PRINT_HEADER event are silently ignored once the index passes the
            // range check.
            set
            {
                // Only works when processing a print header


                // Get the string - expand it as necessary
                CheckSystemVariableTokenIndex(index, 1, 48); // this value was chosen because it is the limit of the env_buffer - max index

                // String is allowed only in print situation we caggressively block it in firsties- otherwise emon would block it
                if ((Global.EventType == EventTypes.PrintHeader))
                {

                    if (Global.HeaderBuffer == null)
                    {
                        // index is only used as the initial capacity; the list starts empty, and
                        // the padding loop below creates the entries.
                        Global.HeaderBuffer = new List<string>(index);
                    }
                    // Now check to see if we need to fill in empties from previous lines
                    if (Global.HeaderBuffer.Count < index)
                    {
                        // We are missing intermediate lines so need to fill those with empty.. because we are storing in array
                        int numToAdd = index - Global.HeaderBuffer.Count;
                        // Fills gaps so that setting a later line first keeps the list dense. For
                        // example, with 1 stored line, setting index 4 adds 3 empties, and line 4
                        // is then overwritten.
                        for (int i = 0; i < numToAdd; i++)
                        {
                            Global.HeaderBuffer.Add(string.Empty); // Equivalent of setting empty string in SIM
                        }
                    }
                    // Each line is passed through FormatPrintString with width 50 before storage;
                    // the loop above guarantees index-1 exists.
                    Global.HeaderBuffer[index - 1] = Global.FormatPrintString(value.Str, 50);
                    // Limit the printer line
                }
            }
        }
    }
    #endregion Header

    #region Trailer
    // See Header - good example - close example for Header because these are paired
    class Trailer : SimCoreSystemVariable
    {
        // Indicate this is an array system variable
        internal override bool IsArray { get { return true; } }
        internal override value_type this[int index]
        {
            get
            {
                // Read only 
                string retval = string.Empty;
                // Trailer allows 32 lines compared with 48 for Header; reads outside PRINT_TRAILER
                // return an empty string.
                CheckSystemVariableTokenIndex(index, 1, 32); // this array was 32 long on 9/30/08 release
                if ((Global.EventType == EventTypes.PrintTrailer))
                {
                    if (Global.TrailerBuffer != null)
                    {
                        CheckSystemVariableTokenIndex(index, 1, Global.TrailerBuffer.Count);
                        retval = Global.TrailerBuffer[index - 1];
                    }
                }
                return (new value_type(retval));
            }
            set
            {
                // The range check happens before the event-type test, so an out-of-range index
                // fails even when the write would otherwise be ignored.
                CheckSystemVariableTokenIndex(index, 1, 32); // this value was chosen because it is the limit of the env_buffer - max index

                // String is allowed only in print situation we caggressively block it in firsties- otherwise emon would block it
                if ((Global.EventType == EventTypes.PrintTrailer))
                {
                    // We keep a separate trailer buffer because extensibility is zero-based, SIM is one-based and receipt text format 
                    //    string is -1-based (can set values into negatie indices)
                    if (Global.TrailerBuffer == null)
                    {
                        // Initial capacity only; the padding below fills the list up to index.
                        Global.TrailerBuffer = new List<string>(index);
                    }
                    // Now check to see if we need to fill in empties from previous lines
                    if (Global.TrailerBuffer.Count < index)
                    {
                        // We are missing intermediate lines so need to fill those with empty.. because we are storing in array
                        int numToAdd = index - Global.TrailerBuffer.Count;
                        // Pads missing earlier lines with empty strings. For example, with an
                        // empty buffer, setting index 3 adds 3 entries, and the last one is then
                        // overwritten.
                        for (int i = 0; i < numToAdd; i++)
                        {
                            Global.TrailerBuffer.Add(string.Empty); // Equivalent of setting empty string in SIM
                        }
                    }
                    // Same width-50 formatting as Header lines.
                    Global.TrailerBuffer[index - 1] = Global.FormatPrintString(value.Str, 50);
                }
            }
        }
    }
    #endregion Trailer 

    #region discount_override
    // Read, only for discount receipt
    class Dsc_Override : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Only return if this is the correct EventType, otherwise return the decimal zero 
                if (Global.EventType == EventTypes.DISCDEFN)
                {
                    // The as-cast assumes that DISCDEFN events always carry
                    // OpsDiscountOverrideEventArgs; any other args type results in null
                    // dereference.
                    return new value_type((Global.EventMonitorArgs as Elmetor.PosCore.Extensibility.Ops.OpsDiscountOverrideEventArgs).DiscountOverride);
                }
                else
                {
                    // Outside discount-definition events, this reads as a monetary zero, not an
                    // integer 0.
                    return new value_type(decimal.Zero); // Default in the 7.3 build
                }
            }
            // Writes are ignored outside DISCDEFN events. Inside one, the value is pushed into the
            // event args, which is how the script returns the override.
            set
            {
                // read only in SIM but it seems write only here in extensibility world that SIM writes to the system variable to discount object
                if (Global.EventType == EventTypes.DISCDEFN)
                {
                    (Global.EventMonitorArgs as Elmetor.PosCore.Extensibility.Ops.OpsDiscountOverrideEventArgs).DiscountOverride = value.Dec;
                }
            }
        }
    }
    #endregion discount_override

    #region auto_seq
    // Only getter - This is the tab preset for a discount object - if not specified, calculated elsewhere
    class AutoSeq : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                if (Global.EventType == EventTypes.AUTOSEQ)
                {
                    // Returns the stored sequence number only during AUTOSEQ events; otherwise it
                    // returns 0.
                    return new value_type(Global.AutoSeqNum); // Default receipt sequence

                }
                else
                {
                    return new value_type(0);
                }
            }

        }
    }
    #endregion auto_seq

    #region auth_emp
    // Employee object number
    class AuthEmp : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Reads are only meaningful during AUTH3; every other event sees 0.
                if (Global.EventType == EventTypes.AUTH3)
                {
                    return (new value_type(Global.AuthEmpl));
                }
                else
                {
                    return new value_type(0);
                }
            }
        }
    }
    #endregion auth_emp

    #region auth_first_name
    // Employee first name
    class AuthEmp_FName : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Returns an empty string outside AUTH3, so scripts cannot tell an absent name
                // from a blank one.
                if (Global.EventType == EventTypes.AUTH3)
                {
                    return (new value_type(Global.AuthEmplFirstName));
                }
                else
                {
                    return new value_type(string.Empty);
                }
            }
        }
    }
    #endregion auth_first_name

    #region auth_last_name
    // Employee last name
    class AuthEmp_LName : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Same event gating as AuthEmp_FName.
                if (Global.EventType == EventTypes.AUTH3)
                {
                    return (new value_type(Global.AuthEmplLastName));
                }
                else
                {
                    return new value_type(string.Empty);
                }
            }
        }
    }
    #endregion auth_last_name

    #region auth_type
    // 1 or 2 - Type of auth callback initiated
    class AuthType : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Returns 0 outside AUTH3, which is distinct from the 1 and 2 callback types.
                if (Global.EventType == EventTypes.AUTH3)
                {
                    return new value_type(Global.AuthType);
                }
                else
                {
                    return new value_type(0);
                }
            }
        }
    }
    #endregion auth_type

    #region error_message
    // Strings (e.g. response messages from remotes)
    class ErrorMessage : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                // Only REMOTE events expose the stored message; all other event types read as
                // empty.
                if (Global.EventType == EventTypes.REMOTE)
                {
                    return (new value_type(Global.ErrorMessage));
                }
                else // Default - nothing
                {
                    return new value_type(string.Empty);
                }
            }
        }
    }
    #endregion error_message

    #region UnmanagedDllList
    // Gets the list of executed unmanaged DllImport calls as an array of key/value pairs
    class UnmanagedDllList : SimCoreSystemVariable
    {
        // Only read
        internal override value_type Value
        {
            // ToArray gives the script a snapshot, so entries added to the list later do not
            // appear in the returned array.
            get { return new value_type() { Obj = Engine.SimUnmanagedDllList.ToArray() }; }
        }

    }
    #endregion UnmanagedDllList

    #region StackFrameText
    // Utility to export the last stacktrace -  for error logging
    class StackFrameText : SimCoreSystemVariable
    {
        // Only read
        internal override value_type Value
        {
            get { return new value_type() { Str = Engine.CurrentStackFrameText }; }
        }

    }
    #endregion StackFrameText

    #region VariableFrameText
    // Variable text frame export 
    class VariableFrameText : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get { return new value_type() { Str = Engine.CurrentVariableFrameText }; }
        }

    }
    #endregion VariableFrameText

    #region ApplicationName
    class ApplicationName : SimCoreSystemVariable
    {
        // Only getter
        internal override value_type Value
        {
            get
            {
                return new value_type(Engine.Global.ApplicationKey);
            }
        }
    }
    #endregion ApplicationName

    #region File
    class File : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            // Unlike Line and FileLineMarker, this does not check EC.Line for null before
            // dereferencing it.
            get { return new value_type(EC.Line.File.Name); }
        }
    }
    #endregion File

    #region FileLineMarker
    // uses EC instance or "?" if none....
    class FileLineMarker : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Only EC itself is null-checked; EC.Line is still dereferenced, so a null line
                // throws instead of yielding "?".
                if (EC != null)
                {
                    // Example output: "main.isl:42", giving the file name and line number
                    // separated by a colon.
                    return new value_type(String.Format("{0}:{1}", EC.Line.File.Name, EC.Line.LineNumber));
                }
                else
                {
                    return new value_type("?");
                }
            }
        }
    }
    #endregion  FileLineMarker

    #region DataStore - read/write sim variable accessor
    // c.f. services.cs & system variables in engine.cs 
    class DataStore : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                Hashtable appInfo = Global.AppExecutionEnvironment;
                if (appInfo != null)
                {
                    // The as-cast turns a missing key or an entry of another type into null, which
                    // falls through to the null return below.
                    Elmetor.PosCore.Extensibility.DataStore.DataStoreClient dataStore = appInfo["DataStore"] as Elmetor.PosCore.Extensibility.DataStore.DataStoreClient;

                    if (dataStore != null)
                    {
                        return new value_type(dataStore); // Allow us to write sim scripts against seating for example:
                    }
                }
                // When no data store is available, this returns a null object, the same value the
                // Null variable gives.
                return new value_type() { Obj = null };
            }
        }
    }
    #endregion DataStore

    #region $Name read accessor
    // for obtaining the name of the transaction the extension was thrown 
    class EventName : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return new value_type() { Str = Global.EventID };
            }
        }
    }
    #endregion $Name

    #region $Arguments read accessor
    // for retrieving the IOpsEventArgs related to the extension
    class EventArguments : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return new value_type() { Obj = Global.ExtensibilityEventMonitorArgs };
            }
        }
    }
    #endregion $Arguments

    #region IsJournalPrint
    // for determining if the extension was thrown for journals or for receipts
    class IsJournalPrint : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Set through Int instead of the constructor; the value is 1 for journal prints
                // and 0 for receipts.
                return new value_type() { Int = Global.IsJournalPrint ? 1 : 0 };
            }
        }
    }
    #endregion IsJournalPrint
}
