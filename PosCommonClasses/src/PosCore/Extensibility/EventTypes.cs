/*
 * Names each point in the point-of-sale flow that an event can refer to, and pairs every member
 * with a short text key through a StringValue attribute; a hand-kept member count sits beside it.
 * No member sets a number, so each takes its value from its position, counting from zero: None is
 * 0, AddCheck is 2 and stndln is 110. The number comes from position while the key comes from the
 * attribute, so reordering members changes their numbers but leaves their keys as they are.
 */
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Extensibility
{
    [APIIgnoreClass]
    public enum EventTypes
    {
        /// <summary>
        /// None sits at 0, so an EventTypes field that was never assigned reads as None; All
        /// follows at 1.
        /// </summary>
        [StringValue("none")] None,
        [StringValue("all")] All,
        /// <summary>
        /// Keys from add_check through xfer_check run in alphabetical order; inserting a member
        /// anywhere shifts every later value by one, for example stndln would move from 110 to 111.
        /// </summary>
        [StringValue("add_check")] AddCheck,
        [StringValue("adjust_check")] AdjustCheck,
        [StringValue("auto_dsc")] AutomaticDiscount,
        [StringValue("begin_check")] BeginCheck,
        [StringValue("ca_auth")] CreditCardAuthorization,
        [StringValue("change_due")] ChangeDue,
        [StringValue("clock_in")] ClockIn,
        [StringValue("clock_out")] ClockOut,
        [StringValue("close_check")] CloseCheck,
        [StringValue("csh_drwr_assign")] CashDrawerAssign,
        [StringValue("csh_drwr_cls")] CashDrawerClose,
        [StringValue("csh_drwr_opn")] CashDrawerOpen,
        [StringValue("csh_drwr_unassign")] CashDrawerUnassign,
        [StringValue("dsc")] Discount,
        [StringValue("dsc_void")] DiscountVoid,
        [StringValue("dsc_engine_start")] DiscountEngineStart,
        [StringValue("dsc_engine_end")] DiscountEngineEnd,
        [StringValue("err_msg")] ErrorMessage,
        [StringValue("ext")] Extensibility,
        [StringValue("hrd_err")] SystemFatalError,
        [StringValue("inventory_check")] InventoryCheck,
        [StringValue("lds_bps_off")] LDSBypassOff,
        [StringValue("lds_bps_on")] LDSBypassOn,
        [StringValue("mgr_proc")] ManagerProcedure,
        [StringValue("mi")] MenuItem,
        [StringValue("mi_return")] MenuItemReturn,
        [StringValue("mi_void")] MenuItemVoid,
        [StringValue("no_sale")] NoSale,
        [StringValue("ordr_type_chng")] OrderTypeChanged,
        [StringValue("pickup_check")] PickupCheck,
        [StringValue("pickup_loan")] PickupLoan,
        [StringValue("reopen_check")] ReopenCheck,
        [StringValue("rpt_gen")] ReportGenerated,
        [StringValue("sft_err")] NonFatalError,
        [StringValue("sign_in")] SignIn,
        [StringValue("sign_out")] SignOut,
        [StringValue("srvc_total")] ServiceTotal,
        [StringValue("svc")] ServiceCharge,
        [StringValue("svc_void")] ServiceChargeVoid,
        [StringValue("sys_auth")] SystemAuthorization,
        [StringValue("tax_due")] TotalTax,
        [StringValue("tndr")] Tender,
        [StringValue("tndr_void")] TenderVoid,
        [StringValue("total_due")] TotalDue,
        [StringValue("trans_cncl")] TransactionCancel,
        [StringValue("void_check")] VoidCheck,
        [StringValue("wd_csh_drwr")] WorkstationDiagnosticsCashDrawer,
        [StringValue("wd_entry")] WorkstationDiagnostics,
        [StringValue("wd_lds")] WorkstationDiagnosticsLDS,
        [StringValue("ws_down")] WorkstationDown,
        [StringValue("ws_exit")] WorkstationExit,
        [StringValue("ws_restart")] WorkstationRestart,
        [StringValue("ws_up")] WorkstationUp,
        [StringValue("xfer_check")] TransferCheck,
        /// <summary>
        /// From here the list no longer follows the alphabetical order of keys, and only members
        /// appended after stndln leave every existing number unchanged.
        /// </summary>
        [StringValue("order_type")] OrderType,
        [StringValue("shift_increment")] ShiftIncrement,
        [StringValue("start_event")] StartEvent,
        [StringValue("end_event")] EndEvent,
        [StringValue("select_event")] SelectEvent,
        [StringValue("reference_entry")] ReferenceEntry,
        [StringValue("bus_table")] BusTable,
        [StringValue("check_assigned")] CheckAssigned,
        [StringValue("check_cancelled")] CheckCancelled,
        [StringValue("check_opened")] CheckOpened,
        [StringValue("check_paid")] CheckPaid,
        [StringValue("check_printed")] CheckPrinted,
        [StringValue("clear_table")] ClearTable,
        [StringValue("close_table")] CloseTable,
        [StringValue("course_fired")] CourseFired,
        [StringValue("course_ordered")] CourseOrdered,
        [StringValue("table_transfer")] TableTransfer,
        [StringValue("dsc_override")] DiscountOverride,
        [StringValue("exit")] Exit,
        [StringValue("final_tender")] FinalTender,
        /// <summary>
        /// Key casing is not uniform: Fiscal starts with a capital, as do Linebylinecheck and
        /// Linebylinercpt below, so a case-sensitive comparison has to use the key exactly as
        /// written here.
        /// </summary>
        [StringValue("Fiscal")] Fiscal,
        [StringValue("init")] Initialization,
        [StringValue("inq")] Inquire,
        [StringValue("key")] Key,
        [StringValue("Linebylinecheck")] LineByLineCheck,
        [StringValue("Linebylinercpt")] LineByLineReceipt,
        [StringValue("print_header")] PrintHeader,
        [StringValue("print_trailer")] PrintTrailer,
        [StringValue("ready")] Ready,
        [StringValue("rxmsg")] RxMsg,
        [StringValue("timer")] Timer,
        [StringValue("tmed")] TenderMedia,
        [StringValue("extensibility_event")] ExtensibilityEvent,
        /// <summary>
        /// From here several member names are in upper case while their keys stay in lower case, so
        /// AUTH3 and its key auth3 differ only in case.
        /// </summary>
        [StringValue("auth3")] AUTH3,
        [StringValue("autoseq")] AUTOSEQ,
        [StringValue("applicationtimer")] ApplicationTimer,
        [StringValue("clockinpreview")] ClockInPreview,
        [StringValue("clockoutpreview")] ClockOutPreview,
        [StringValue("comm")] Comm,
        [StringValue("discdefn")] DISCDEFN,
        [StringValue("echochargepostprint")] ECHOCHARGEPOSTPRINT,
        [StringValue("entertenderamount")] ENTERTENDERAMOUNT,
        [StringValue("mgr")] MGR,
        [StringValue("newvsys")] NEWVSYS,
        [StringValue("nmc")] NMC,
        [StringValue("proc")] PROC,
        [StringValue("post")] Post,
        [StringValue("programerror")] ProgramError,
        [StringValue("remote")] REMOTE,
        [StringValue("tm_svc_add")] TM_SVC_ADD,
        [StringValue("voidvsys")] VOIDVSYS,
        /// <summary>
        /// endevent, with key endevent and value 107, is a separate member from EndEvent, which has
        /// key end_event and value 59.
        /// </summary>
        [StringValue("endevent")] endevent,
        [StringValue("event_post_trans")] event_post_trans,
        [StringValue("fnc")] fnc,
        [StringValue("stndln")] stndln
    }

    /// <summary>
    /// NumEventTypes equals the value of stndln plus one (110 + 1), so it can size an array indexed
    /// by (int)EventTypes; adding a member without raising it leaves the newest value outside that
    /// range.
    /// </summary>
    public static class EventTypesCount
    {
        /// <summary>
        /// Matches the 111 members from None through stndln; it is not derived from the
        /// enum.
        /// </summary>
        public const int NumEventTypes = 111;
    }
}
