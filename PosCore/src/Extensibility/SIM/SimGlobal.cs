using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using Elmetor.PosCore.Bll;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.MonitorService;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Run state for one script execution, shared by the interpreter; Initialize resets the per-run
    /// fields while the rest keep their values between runs.
    /// </summary>
    internal class SimGlobal
    {
        public int SystemStatus;
        public bool ExitEvent;

        public IslReturnType ReturnCode;

        public EventTypes EventType;
        public string EventID;
        public int InterfaceID;
        public EventMonitorArgs EventMonitorArgs;

        public int MngrProcNum;

        public int AuthEmpl;

        public string AuthEmplFirstName;
        public string AuthEmplLastName;
        public int AuthType;

        public int LinesExecuted;
        public int MaxLinesToRun;

        public string ApplicationKey;

        public bool LocalScoping;
        public bool SignOnLeft;
        public bool StrictArgs;
        public bool AllowTimeouts;
        public bool RereadSet;
        public MsgFormatEnum MsgFormat;

        // set/clrfld
        public bool FieldStatus;

        // set/clrign
        public bool IgnorePrompt;
        // set/clrinp
        public bool InputStatus;
        // set/clrmag
        public bool MagStatus;
        // set/clrprt
        public bool PrintStatus;

        public int CashDrawer;

        public int EmonObjNum;
        public int EmonQty;
        public decimal EmonAmt;

        public decimal PickupLoanAmt;

        public int AutoSeqNum;

        public string PmsConversionBuffer;

        public string ErrorMessage;

        public int MaxKybdMacroKeys = 100;

        // Enable the pms emulator to display input/output masseges
        public bool ShowPmsMessages;

        // Enable logging of program lines to Syslog
        public bool LogProgramLines;
        public bool DebugLogProgramLines;
        public bool SystemLogProgramLines;

        // Boot serial number for use in the set & clr commands
        public string BootSerialNumber;

        public bool RetainGlobalVar;

        // Used to prevent overwriting certain parts of the event record
        public bool ContinueOnCancel;

        // Open flat files within an application/event
        public int FileIoNumOpenFiles;
        public char FileIoSeparator = ',';

        // Decimal Char
        public char DecimalChar = '.';
        // Number of decimal places when printing //
        public int NumDecimalPlaces;
        // Culture
        public CultureInfo CurrentCultureInfo;

        // pms data
        public string PmsPromptLine;
        public bool PmsRxBufferPending;
        public bool PmsDoTxRxMessage;
        public bool PmsTxIsRetransmit;
        public int PmsSequenceNumber;
        public string PmsApplDataSegment;
        public System.Text.StringBuilder PmsTxBuffer;
        public System.Text.StringBuilder PmsRxBuffer;

        public bool IsJournalPrint;

        public io_format_type DefaultIoFormat;

        public object ExtensibilityEventSender;
        public EventMonitorArgs ExtensibilityEventMonitorArgs;

        public bool FakePms;

        public int WarningsAreFatal;

        public ArrayList DllHandleList;

        public List<string> HeaderBuffer;
        public List<string> TrailerBuffer;

        public List<timer_entry_type> TimerEntry;

        public Hashtable AppExecutionEnvironment = new Hashtable();

        /// <summary>
        /// Builds the event signature text; rxmsg events get a sender/args declaration with the
        /// event ID, all others are the event type's string value plus ":ID" when an ID is present.
        /// </summary>
        public string FormatEventArgs()
        {
            if (EventType == EventTypes.RxMsg)
            {
                return String.Format("event {0}( var sender:object, var args:object )", EventID);
                // event rxmsg(var sender:object,var args:object)
            }

            string sret = StringEnum.GetStringValue(EventType);
            // A null or empty EventID leaves just the type name, so "tmed" stays "tmed" rather
            // than "tmed:".
            if ((null!=EventID) && (EventID.Length > 0))
            {
                sret = sret + ":" + EventID;
            }
            return sret;
        }

        public void Initialize()
        {
            // Debug flags are reset first so that SetSimVariables below can turn them back on for
            // this run.
            ResetDebugVariables();

            if (EventMonitorArgs != null)
            {
                // Event arguments may overwrite run state here, so anything assigned after this
                // call wins over what the event supplied.
                EventMonitorArgs.SetSimVariables(this);
            }

            ContinueOnCancel = false;
            ReturnCode = IslReturnType.ISL_CONTINUE;
            RetainGlobalVar = false;
            LinesExecuted = 0;
            MaxLinesToRun = 0;
            AllowTimeouts = false;
            MsgFormat = MsgFormatEnum.MF_ISL_FORMAT;
            RereadSet = false;
            PmsPromptLine = String.Empty;
            PmsRxBufferPending = false;
            PmsTxIsRetransmit = false;
            PmsSequenceNumber = 0;
            PmsApplDataSegment = String.Empty;
            PmsTxBuffer = new System.Text.StringBuilder();
            PmsRxBuffer = new System.Text.StringBuilder();
            DecimalChar = '.';
            // Computed after SignOnLeft is already set, because the default format copies its
            // inverse into sign_on_right.
            DefaultIoFormat = GetDefaultIoFormat();
            FileIoNumOpenFiles = 0;
            // A new list each run, so handles from an earlier run are not carried into this one.
            DllHandleList = new ArrayList();
        }

        public void ResetDebugVariables()
        {
            FakePms = false;
            ShowPmsMessages = false;
        }

        /// <summary>
        /// Returns a new object on each call, so callers may change the result without touching
        /// DefaultIoFormat.
        /// </summary>
        public io_format_type GetDefaultIoFormat()
        {
            io_format_type def_format = new io_format_type();

            def_format.not_displayed = false;        // displayed
            def_format.track = 0;
            def_format.field = 0;
            def_format.start = 0;
            def_format.length = 0;
            def_format.justification = '>';
            def_format.sign_on_right = !SignOnLeft;
            def_format.pad_character = ' ';
            // A field_size of -1 is used as the default, unlike the other sizes, which default to
            // 0.
            def_format.field_size = -1;
            def_format.integer_base = 10;
            def_format.layout = null;
            def_format.quote = false;
            def_format.spaces = false;

            return def_format;
        }

        /// <summary>
        /// Copies at most count characters of str, doubling each 0x10 that comes before a '0'.
        /// </summary>
        internal string FormatPrintString(string str, int count)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // We have to loop through the print string to filter any <txt0> sequences from being
            // transmitted to the printer.  Driver correctly handle these sequence and use them for
            // performing different formatting but don't interpret correctly when printing from the
            // ISL interpreter.
            for (int i = 0; i < str.Length && i < count; ++i)
            {
                char ch = str[i];
                switch (ch)
                {
                    case (char)0x10:
                        // If the next character is a '0' the 0x10 character is written twice and
                        // the '0' is skipped.
                        if (i < str.Length - 1 && str[i + 1] == '0')
                        {
                            sb.Append(ch);
                            // Appends the 0x10 a second time (i still points at it), then moves i
                            // past the '0', so "\x10" "0" becomes two 0x10 characters and the '0'
                            // is dropped.
                            sb.Append(str[i++]);
                        }
                        // otherwise the 0x10 character is normal so just add it to the string
                        // builder.
                        else
                        {
                            sb.Append(ch);
                        }
                        break;

                    default:
                        sb.Append(ch);
                        break;
                }
            }

            return sb.ToString();
        }

    }
}
