namespace Plugins.ResPosApi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void CalculateTransactionTotalsCompletedEventHandler(object sender, CalculateTransactionTotalsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CalculateTransactionTotalsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CalculateTransactionTotalsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_MenuItem[] ppMenuItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_MenuItem[])(this.results[0]));
            }
        }
        
        public ResPosAPI_ComboMeal[] ppComboMeals {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ComboMeal[])(this.results[1]));
            }
        }
        
        public ResPosAPI_SvcCharge pSvcCharge {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SvcCharge)(this.results[2]));
            }
        }
        
        public ResPosAPI_Discount pSubtotalDiscount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_Discount)(this.results[3]));
            }
        }
        
        public ResPosAPI_TotalsResponse pTotalsResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TotalsResponse)(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PostTransactionCompletedEventHandler(object sender, PostTransactionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PostTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PostTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_MenuItem[] ppMenuItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_MenuItem[])(this.results[1]));
            }
        }
        
        public ResPosAPI_ComboMeal[] ppComboMeals {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ComboMeal[])(this.results[2]));
            }
        }
        
        public ResPosAPI_SvcCharge pServiceChg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SvcCharge)(this.results[3]));
            }
        }
        
        public ResPosAPI_Discount pSubTotalDiscount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_Discount)(this.results[4]));
            }
        }
        
        public ResPosAPI_TmedDetailItem pTmedDetail {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TmedDetailItem)(this.results[5]));
            }
        }
        
        public ResPosAPI_TotalsResponse pTotalsResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TotalsResponse)(this.results[6]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PostTransactionExCompletedEventHandler(object sender, PostTransactionExCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PostTransactionExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PostTransactionExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_MenuItem[] ppMenuItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_MenuItem[])(this.results[1]));
            }
        }
        
        public ResPosAPI_ComboMeal[] ppComboMeals {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ComboMeal[])(this.results[2]));
            }
        }
        
        public ResPosAPI_SvcCharge pServiceChg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SvcCharge)(this.results[3]));
            }
        }
        
        public ResPosAPI_Discount pSubTotalDiscount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_Discount)(this.results[4]));
            }
        }
        
        public ResPosAPI_TmedDetailItemEx pTmedDetail {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TmedDetailItemEx)(this.results[5]));
            }
        }
        
        public ResPosAPI_TotalsResponse pTotalsResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TotalsResponse)(this.results[6]));
            }
        }
        
        public string[] ppCheckPrintLines {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[7]));
            }
        }
        
        public string[] ppVoucherOutput {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[8]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AddToExistingCheckCompletedEventHandler(object sender, AddToExistingCheckCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddToExistingCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddToExistingCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_MenuItem[] ppMenuItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_MenuItem[])(this.results[1]));
            }
        }
        
        public ResPosAPI_ComboMeal[] ppComboMeals {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ComboMeal[])(this.results[2]));
            }
        }
        
        public ResPosAPI_SvcCharge pServiceChg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SvcCharge)(this.results[3]));
            }
        }
        
        public ResPosAPI_Discount pSubTotalDiscount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_Discount)(this.results[4]));
            }
        }
        
        public ResPosAPI_TmedDetailItem pTmedDetail {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TmedDetailItem)(this.results[5]));
            }
        }
        
        public ResPosAPI_TotalsResponse pTotalsResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TotalsResponse)(this.results[6]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AddToExistingCheckExCompletedEventHandler(object sender, AddToExistingCheckExCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddToExistingCheckExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddToExistingCheckExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_MenuItem[] ppMenuItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_MenuItem[])(this.results[1]));
            }
        }
        
        public ResPosAPI_ComboMeal[] ppComboMeals {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ComboMeal[])(this.results[2]));
            }
        }
        
        public ResPosAPI_SvcCharge pServiceChg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SvcCharge)(this.results[3]));
            }
        }
        
        public ResPosAPI_Discount pSubTotalDiscount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_Discount)(this.results[4]));
            }
        }
        
        public ResPosAPI_TmedDetailItemEx pTmedDetail {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TmedDetailItemEx)(this.results[5]));
            }
        }
        
        public ResPosAPI_TotalsResponse pTotalsResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TotalsResponse)(this.results[6]));
            }
        }
        
        public string[] ppCheckPrintLines {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[7]));
            }
        }
        
        public string[] ppVoucherOutput {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[8]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void VoidTransactionCompletedEventHandler(object sender, VoidTransactionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VoidTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VoidTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void CheckPrintJobStatusCompletedEventHandler(object sender, CheckPrintJobStatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckPrintJobStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckPrintJobStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int[] ppJobIdList {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
        
        public ResPrintAPI_PrintJobStatus[] ppJobStatusList {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPrintAPI_PrintJobStatus[])(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetPrintedCheckCompletedEventHandler(object sender, GetPrintedCheckCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPrintedCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPrintedCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] ppCheckPrintLines {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[1]));
            }
        }
        
        public ResPosAPI_TotalsResponse pTotalsResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TotalsResponse)(this.results[2]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetOpenChecksCompletedEventHandler(object sender, GetOpenChecksCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetOpenChecksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetOpenChecksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_CheckSummary[] ppCheckSummaryArray {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_CheckSummary[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetOpenChecksWithSeatsCompletedEventHandler(object sender, GetOpenChecksWithSeatsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetOpenChecksWithSeatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetOpenChecksWithSeatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_CheckSummaryWithSeats[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetCheckSummaryWithSeatsCompletedEventHandler(object sender, GetCheckSummaryWithSeatsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCheckSummaryWithSeatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCheckSummaryWithSeatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int employeeObjectNum {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public ResPosAPI_CheckSummaryWithSeats pCheckSummary {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_CheckSummaryWithSeats)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void LockDispatchCompletedEventHandler(object sender, LockDispatchCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LockDispatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LockDispatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AddPaymentBySeatCompletedEventHandler(object sender, AddPaymentBySeatCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddPaymentBySeatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddPaymentBySeatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_SeatPayment[] ppCheckSeatPayment {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SeatPayment[])(this.results[1]));
            }
        }
        
        public string[] ppCheckPrintLines {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
        public ResPosAPI_SeatSummary[] ppSeatResponse {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SeatSummary[])(this.results[3]));
            }
        }
        
        public ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SeatTmedVoucher[])(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetGiftCardItemsOnCheckCompletedEventHandler(object sender, GetGiftCardItemsOnCheckCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetGiftCardItemsOnCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetGiftCardItemsOnCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GiftCardItem[] ppItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GiftCardItem[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AddVouchersOnExistingCheckCompletedEventHandler(object sender, AddVouchersOnExistingCheckCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddVouchersOnExistingCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddVouchersOnExistingCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_TmedDetailItemEx pSvtTmedDetail {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TmedDetailItemEx)(this.results[1]));
            }
        }
        
        public ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_TmedDetailItemEx)(this.results[2]));
            }
        }
        
        public ResPosAPI_GiftCardItem[] ppItems {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GiftCardItem[])(this.results[3]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetActivityStatusCompletedEventHandler(object sender, SetActivityStatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetActivityStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetActivityStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_ActivityStatus pActivity {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ActivityStatus)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetActivityStatusListCompletedEventHandler(object sender, SetActivityStatusListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetActivityStatusListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetActivityStatusListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_ActivityStatus[] ppActivity {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_ActivityStatus[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void ClearAllActivityStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetPaymentBySeatCompletedEventHandler(object sender, GetPaymentBySeatCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPaymentBySeatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPaymentBySeatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
        
        public ResPosAPI_SeatPayment[] ppCheckSeatPayment {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_SeatPayment[])(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetDDCallTimeOnExistingCheckCompletedEventHandler(object sender, SetDDCallTimeOnExistingCheckCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetDDCallTimeOnExistingCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetDDCallTimeOnExistingCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void LockDispatchExCompletedEventHandler(object sender, LockDispatchExCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LockDispatchExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LockDispatchExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResPosAPI_GuestCheck pGuestCheck {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResPosAPI_GuestCheck)(this.results[0]));
            }
        }
    }
}
