namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// This class contains all constants used by the SIM code.
    /// </summary>
    internal static class SimConstants
    {
        public const int MAX_ARRAY_SIZE = 32768;
        /// <summary>
        /// Element size shares the array limit, so a change to MAX_ARRAY_SIZE moves both values.
        /// </summary>
        public const int MAX_ELEMENT_SIZE = MAX_ARRAY_SIZE;
        public const int MAX_KEY_TYPE_SIZE = 30;
        public const int MAX_SUB_NESTING = 4096;
        /// <summary>
        /// Two more than an 80-column display line.
        /// </summary>
        public const int MAX_DISPLAY_LINE = 82; // 80 then double for char flags
        public const int MAX_FILE_NAME_LENGTH = 128;
        public const int MAX_PRINT_LINE = 200;
        public const int MAX_FUNCTION_NAME = 100;
        public const int MAX_PARAMETERS = 20;
        public const int MAX_CHK_LINE = 32;
        public const int MAX_CHECK_INFO_COUNT = 32;
        public const int MAX_PMS_BUFFER_SIZE = 8192;
        public const int MAX_EMPL_TYPEDEF = 12;
        public const int MAX_ISL_HDR_LINES = 48;
        public const int MAX_ISL_TRLR_LINES = 32;
        public const int MAX_MACRO_CODES = 100;
        public const int MAX_WINDOW_ROWS = 15;
        public const int MAX_WINDOW_COLS = 80;
        public const int MAX_WINDOW_INPUT_VAR = 64;

        public const int MAX_DTL_ENTRY = 100;

        public const int MAX_DLLS_LOADABLE = 20;

        public const int MAX_TS_KEYS = 200;
        public const int MAX_TS_ROWS = 6;
        public const int MAX_TS_COLS = 10;
        public const int MAX_TS_FONT = 3;

        public const int MAX_TIMER_EVENT_ID = 32;

        public const int MAX_TIMERS_PER_ENTRY = 5;

        /// <summary>
        /// Max number of files that can be open at once
        /// </summary>
        public const int FILE_IO_MAX_FILES = 10;
        /// <summary>
        /// Read mode 1
        /// </summary>
        public const int FILE_IO_MODE_READ = 1;
        /// <summary>
        /// Write mode 2
        /// </summary>
        public const int FILE_IO_MODE_WRITE = 2;
        /// <summary>
        /// Append mode 4
        /// </summary>
        public const int FILE_IO_MODE_APPEND = 4;

        /// <summary>
        /// Size of the print buffer used by script printing.
        /// </summary>
        public const int PRINT_BFR_SIZE = 50;

        public const int NUM_ORDDVC = 16;
        public const int NUM_PMS_REF_LIST = 8;

        /// <summary>
        /// LF
        /// </summary>
        public const char NL = '\n';
        /// <summary>
        /// CR
        /// </summary>
        public const char CR = '\x0D';
        /// <summary>
        /// Tab
        /// </summary>
        public const char TAB = '\t';
        /// <summary>
        /// EOF
        /// </summary>
        public const char EOF = '\x1A';
        /// <summary>
        /// FS
        /// </summary>
        public const char FS = '\x1C';
        /// <summary>
        /// NUL
        /// </summary>
        public const char NUL = '\0';

        /// <summary>
        ///see ..\shared\InterfaceLib\common\Callbacks.cs
        /// </summary>
        public const int P_DIR_DW_ON = 17;
        /// <summary>
        /// These follow P_DIR_DW_ON as consecutive codes 17 to 20, so on and off for each mode
        /// differ by one.
        /// </summary>
        public const int P_DIR_DW_OFF = 18;
        public const int P_DIR_RED_ON = 19;
        public const int P_DIR_RED_OFF = 20;

        /// <summary>
        /// ASCII DLE
        /// </summary>
        public const int ASCII_DLE = 16;
        /// <summary>
        /// ASCII FS
        /// </summary>
        public const int ASCII_FS = 28;
        /// <summary>
        /// ASCII ETX
        /// </summary>
        public const int ASCII_ETX = 3;
        /// <summary>
        /// Navigation key codes run without gaps from 20 to 33; KEY_ENTER and KEY_CLEAR below use
        /// 12 and 13, outside that range.
        /// </summary>
        public const int KEY_CANCEL = 20;

        public const int KEY_END = 21;

        public const int KEY_DOWN_ARROW = 22;

        public const int KEY_PAGE_DOWN = 23;

        public const int KEY_LEFT_ARROW = 24;

        public const int KEY_BARCODE = 25;

        public const int KEY_RIGHT_ARROW = 26;

        public const int KEY_HOME = 27;

        public const int KEY_UP_ARROW = 28;

        public const int KEY_PAGE_UP = 29;

        public const int KEY_EXIT = 30;

        public const int KEY_TOGGLE = 31;

        public const int KEY_NEXT_SCRN = 32;

        public const int KEY_PREV_SCRN = 33;

        // SysPKeys.h
        public const int KEY_ENTER = 12;
        public const int KEY_CLEAR = 13;

        public const int IDLE_ONE_SEC = 1000;
        /// <summary>
        /// Idle times are in milliseconds, so this is 5 * 1000 = 5000.
        /// </summary>
        public const int IDLE_FIVE_SECS = IDLE_ONE_SEC * 5;
    }
}
