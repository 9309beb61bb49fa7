namespace Plugins.DalbelioVC {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DalbelioVC.IVirtualClient")]
    public interface IVirtualClient {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getPreference", ReplyAction="http://tempuri.org/IVirtualClient/getPreferenceResponse")]
        string getPreference(string sPreName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/SendMessage", ReplyAction="http://tempuri.org/IVirtualClient/SendMessageResponse")]
        void SendMessage(Message oMsg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditDWPreference", ReplyAction="http://tempuri.org/IVirtualClient/EditDWPreferenceResponse")]
        void EditDWPreference(string sPrefName, string sPrefValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ChangePinLength", ReplyAction="http://tempuri.org/IVirtualClient/ChangePinLengthResponse")]
        void ChangePinLength(int iLength);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/priGet", ReplyAction="http://tempuri.org/IVirtualClient/priGetResponse")]
        string priGet(string theString, bool bFlush);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getSettingsFromAddIns", ReplyAction="http://tempuri.org/IVirtualClient/getSettingsFromAddInsResponse")]
        bool getSettingsFromAddIns(string sSetValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getFastpayAmounts", ReplyAction="http://tempuri.org/IVirtualClient/getFastpayAmountsResponse")]
        KeyPairCollection getFastpayAmounts(string nTemplateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getFastpayTemplates", ReplyAction="http://tempuri.org/IVirtualClient/getFastpayTemplatesResponse")]
        KeyPairCollection getFastpayTemplates();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventDefinitions", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventDefinitionsResponse")]
        LoggableEventDefinitionCollection getLoggableEventDefinitions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/editLoggableEventDefinition", ReplyAction="http://tempuri.org/IVirtualClient/editLoggableEventDefinitionResponse")]
        void editLoggableEventDefinition(LoggableEventDefinition oLoggableEventDefinition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/incrementLoggableEventSchema", ReplyAction="http://tempuri.org/IVirtualClient/incrementLoggableEventSchemaResponse")]
        void incrementLoggableEventSchema();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEvents", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsResponse")]
        LoggableEventCollection getLoggableEvents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByType", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeResponse")]
        LoggableEventCollection getLoggableEventsByType(string eventType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByID", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByIDResponse")]
        LoggableEventCollection getLoggableEventsByID(int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeAndID", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeAndIDResponse")]
        LoggableEventCollection getLoggableEventsByTypeAndID(string eventType, int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByDate", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByDateResponse")]
        LoggableEventCollection getLoggableEventsByDate(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeAndDate", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeAndDateResponse")]
        LoggableEventCollection getLoggableEventsByTypeAndDate(string eventType, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeIDAndDate", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeIDAndDateResponse")]
        LoggableEventCollection getLoggableEventsByTypeIDAndDate(string eventType, int userID, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetLoggableEventsByTypeSinceId", ReplyAction="http://tempuri.org/IVirtualClient/GetLoggableEventsByTypeSinceIdResponse")]
        LoggableEventCollection GetLoggableEventsByTypeSinceId(int PreviousID, string eventType, int MaxHoursAgo, int MaxEvents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByRecordedDate", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByRecordedDateResponse")]
        LoggableEventCollection getLoggableEventsByRecordedDate(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeAndRecordedDate", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeAndRecordedDateResponse")]
        LoggableEventCollection getLoggableEventsByTypeAndRecordedDate(string eventType, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeIDAndRecordedDate", ReplyAction="http://tempuri.org/IVirtualClient/getLoggableEventsByTypeIDAndRecordedDateResponse")]
        LoggableEventCollection getLoggableEventsByTypeIDAndRecordedDate(string eventType, int userID, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/editTable", ReplyAction="http://tempuri.org/IVirtualClient/editTableResponse")]
        void editTable(Table oTable);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addTable", ReplyAction="http://tempuri.org/IVirtualClient/addTableResponse")]
        int addTable(Table oTable);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/editTableLayout", ReplyAction="http://tempuri.org/IVirtualClient/editTableLayoutResponse")]
        void editTableLayout(int tableID, string layoutData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getNoOfPagesForAreaSet", ReplyAction="http://tempuri.org/IVirtualClient/getNoOfPagesForAreaSetResponse")]
        int getNoOfPagesForAreaSet(int iAreaSetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTableNextLocation", ReplyAction="http://tempuri.org/IVirtualClient/getTableNextLocationResponse")]
        string getTableNextLocation(int iTotalPages, int iTableAreaID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTableLocationXmlByCoords", ReplyAction="http://tempuri.org/IVirtualClient/getTableLocationXmlByCoordsResponse")]
        string getTableLocationXmlByCoords(int xIteration, int yIteration, int thePage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getAllPrefsCollection", ReplyAction="http://tempuri.org/IVirtualClient/getAllPrefsCollectionResponse")]
        PreferenceCollection getAllPrefsCollection();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllTicketStatus", ReplyAction="http://tempuri.org/IVirtualClient/GetAllTicketStatusResponse")]
        TicketStatusCollection GetAllTicketStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddTicketStatus", ReplyAction="http://tempuri.org/IVirtualClient/AddTicketStatusResponse")]
        int AddTicketStatus(string s_Status, bool b_Active);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTicketStatus", ReplyAction="http://tempuri.org/IVirtualClient/EditTicketStatusResponse")]
        int EditTicketStatus(int i_StatusID, string s_Status, bool b_Active);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getDrawerRemovals", ReplyAction="http://tempuri.org/IVirtualClient/getDrawerRemovalsResponse")]
        CashDrawerTransactionCollection getDrawerRemovals(System.DateTime sDate, System.DateTime eDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditCashDrawerTransaction", ReplyAction="http://tempuri.org/IVirtualClient/EditCashDrawerTransactionResponse")]
        int EditCashDrawerTransaction(CashDrawerTransaction cdt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCoverToTicket", ReplyAction="http://tempuri.org/IVirtualClient/AddCoverToTicketResponse")]
        int AddCoverToTicket(int ticketId, int ordinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RemoveCoverFromTicket", ReplyAction="http://tempuri.org/IVirtualClient/RemoveCoverFromTicketResponse")]
        bool RemoveCoverFromTicket(int coverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/VoidTicketItem", ReplyAction="http://tempuri.org/IVirtualClient/VoidTicketItemResponse")]
        int VoidTicketItem(int ticketID, int TicketItemID, int UserID, int ReasonID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkUnLinkDataObjects", ReplyAction="http://tempuri.org/IVirtualClient/LinkUnLinkDataObjectsResponse")]
        void LinkUnLinkDataObjects(int id, DataObject dwObject, System.Collections.Generic.Dictionary<string,string[]> dictionary);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioObjCollection", ReplyAction="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioObjCollectionResponse")]
        wsDwProperty[] getCustomAttrOfDalbelioObjCollection(string sTypeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCustomAttrOfPreferenceCollection", ReplyAction="http://tempuri.org/IVirtualClient/getCustomAttrOfPreferenceCollectionResponse")]
        wsDwProperty[] getCustomAttrOfPreferenceCollection(string sTypeName, DwPropertySubcategoryEnum subCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllPrefsSubcategory", ReplyAction="http://tempuri.org/IVirtualClient/GetAllPrefsSubcategoryResponse")]
        wsDwPropertySubcategory[] GetAllPrefsSubcategory();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getwsPrefs", ReplyAction="http://tempuri.org/IVirtualClient/getwsPrefsResponse")]
        wsPrefs getwsPrefs();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioObjectCollection", ReplyAction="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioObjectCollectionResponse")]
        DwPropertyBaseCollection getCustomAttrOfDalbelioObjectCollection(string sTypeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioObject", ReplyAction="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioObjectResponse")]
        DwPropertyBaseCollection getCustomAttrOfDalbelioObject(DataObject obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioPreference", ReplyAction="http://tempuri.org/IVirtualClient/getCustomAttrOfDalbelioPreferenceResponse")]
        DwPropertyBaseCollection getCustomAttrOfDalbelioPreference(DwPropertyCategoryEnum category);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/Test", ReplyAction="http://tempuri.org/IVirtualClient/TestResponse")]
        DwProperty Test();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllPrintJobs", ReplyAction="http://tempuri.org/IVirtualClient/GetAllPrintJobsResponse")]
        wsPrintJob[] GetAllPrintJobs();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAvailableJobsforAllQueues", ReplyAction="http://tempuri.org/IVirtualClient/GetAvailableJobsforAllQueuesResponse")]
        wsPrintJob[] GetAvailableJobsforAllQueues();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAvailableJobsinQueue", ReplyAction="http://tempuri.org/IVirtualClient/GetAvailableJobsinQueueResponse")]
        wsPrintJob[] GetAvailableJobsinQueue(string QueueName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RequestHandlePrintJob", ReplyAction="http://tempuri.org/IVirtualClient/RequestHandlePrintJobResponse")]
        bool RequestHandlePrintJob(int jobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/NotifyPrintJobHandled", ReplyAction="http://tempuri.org/IVirtualClient/NotifyPrintJobHandledResponse")]
        void NotifyPrintJobHandled(int jobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialTenderTypeList", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialTenderTypeListResponse")]
        FinancialTenderType[] GetFinancialTenderTypeList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/StartOfDay", ReplyAction="http://tempuri.org/IVirtualClient/StartOfDayResponse")]
        System.DateTime StartOfDay(System.DateTime targetDate, bool IgnoreTimeofDay);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EndOfDay", ReplyAction="http://tempuri.org/IVirtualClient/EndOfDayResponse")]
        System.DateTime EndOfDay(System.DateTime targetDate, bool IgnoreTimeofDay);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialGrossSales", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialGrossSalesResponse")]
        dw_export_financial_gross_salesResult[] GetFinancialGrossSales(System.DateTime start, System.DateTime finish);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialTaxes", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialTaxesResponse")]
        dw_export_financial_taxesResult[] GetFinancialTaxes(System.DateTime start, System.DateTime finish);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialDiscounts", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialDiscountsResponse")]
        dw_export_financial_discountsResult[] GetFinancialDiscounts(System.DateTime start, System.DateTime finish);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialAutoGratuities", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialAutoGratuitiesResponse")]
        dw_export_auto_gratuitiesResult[] GetFinancialAutoGratuities(System.DateTime start, System.DateTime finish);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialTransactions", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialTransactionsResponse")]
        dw_export_financial_transactionsResult[] GetFinancialTransactions(System.DateTime start, System.DateTime finish);
      
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteExtendedDataforObject", ReplyAction="http://tempuri.org/IVirtualClient/DeleteExtendedDataforObjectResponse")]
        void DeleteExtendedDataforObject(System.Guid appKey, System.Guid objectKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteExtendedDataforObjectwithSubkey", ReplyAction="http://tempuri.org/IVirtualClient/DeleteExtendedDataforObjectwithSubkeyResponse")]
        void DeleteExtendedDataforObjectwithSubkey(System.Guid appKey, System.Guid objectKey, string subKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteExtendedDataforApp", ReplyAction="http://tempuri.org/IVirtualClient/DeleteExtendedDataforAppResponse")]
        void DeleteExtendedDataforApp(System.Guid appKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetExtendedDataforApp", ReplyAction="http://tempuri.org/IVirtualClient/GetExtendedDataforAppResponse")]
        ExtendedData[] GetExtendedDataforApp(System.Guid appKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetExtendedDataforObject", ReplyAction="http://tempuri.org/IVirtualClient/GetExtendedDataforObjectResponse")]
        ExtendedData[] GetExtendedDataforObject(System.Guid appKey, System.Guid objectKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetExtendedDataforObjectwithSubkey", ReplyAction="http://tempuri.org/IVirtualClient/GetExtendedDataforObjectwithSubkeyResponse")]
        ExtendedData GetExtendedDataforObjectwithSubkey(System.Guid appKey, System.Guid objectKey, string subKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/StoreExtendedData", ReplyAction="http://tempuri.org/IVirtualClient/StoreExtendedDataResponse")]
        void StoreExtendedData(System.Guid appKey, ExtendedData data);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/StoreExtendedDataBytes", ReplyAction="http://tempuri.org/IVirtualClient/StoreExtendedDataBytesResponse")]
        void StoreExtendedDataBytes(System.Guid appKey, System.Guid objectKey, string subKey, byte[] data);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/StoreExtendedDataString", ReplyAction="http://tempuri.org/IVirtualClient/StoreExtendedDataStringResponse")]
        void StoreExtendedDataString(System.Guid appKey, System.Guid objectKey, string subKey, string data);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/StoreExtendedDataXML", ReplyAction="http://tempuri.org/IVirtualClient/StoreExtendedDataXMLResponse")]
        void StoreExtendedDataXML(System.Guid appKey, System.Guid objectKey, string subKey, System.Xml.Linq.XElement data);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRestaurantStatus", ReplyAction="http://tempuri.org/IVirtualClient/GetRestaurantStatusResponse")]
        RestaurantStatusUpdate GetRestaurantStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getMinTicketId", ReplyAction="http://tempuri.org/IVirtualClient/getMinTicketIdResponse")]
        int getMinTicketId();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getMaxTicketId", ReplyAction="http://tempuri.org/IVirtualClient/getMaxTicketIdResponse")]
        int getMaxTicketId();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCashDrawerTransactionIds", ReplyAction="http://tempuri.org/IVirtualClient/getCashDrawerTransactionIdsResponse")]
        int[] getCashDrawerTransactionIds(int startId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCashDrawerTransaction", ReplyAction="http://tempuri.org/IVirtualClient/getCashDrawerTransactionResponse")]
        CashDrawerTransactionDocument getCashDrawerTransaction(int TransId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCashOverShortTransaction", ReplyAction="http://tempuri.org/IVirtualClient/getCashOverShortTransactionResponse")]
        CashDrawerTransactionDocument getCashOverShortTransaction(int Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getVoidedTicketItemsWithReason", ReplyAction="http://tempuri.org/IVirtualClient/getVoidedTicketItemsWithReasonResponse")]
        TicketItemVoidDocument[] getVoidedTicketItemsWithReason(int ticketId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicketDocument", ReplyAction="http://tempuri.org/IVirtualClient/getTicketDocumentResponse")]
        TicketDocument getTicketDocument(int Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getReopenedTickets", ReplyAction="http://tempuri.org/IVirtualClient/getReopenedTicketsResponse")]
        TicketReopenLog[] getReopenedTickets(int lastReopenId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getMaxReopenLog", ReplyAction="http://tempuri.org/IVirtualClient/getMaxReopenLogResponse")]
        TicketReopenLog getMaxReopenLog();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCreditReturnTransactionIds", ReplyAction="http://tempuri.org/IVirtualClient/getCreditReturnTransactionIdsResponse")]
        int[] getCreditReturnTransactionIds(int startId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCreditReturnTransaction", ReplyAction="http://tempuri.org/IVirtualClient/getCreditReturnTransactionResponse")]
        TransactionDocument getCreditReturnTransaction(int TransId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFlexReports", ReplyAction="http://tempuri.org/IVirtualClient/GetFlexReportsResponse")]
        wsReport[] GetFlexReports(string sReportPath, int iUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDSforFlexReport", ReplyAction="http://tempuri.org/IVirtualClient/GetDSforFlexReportResponse")]
        string GetDSforFlexReport(string sReportName, ParameterValue[] parameterValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllReports", ReplyAction="http://tempuri.org/IVirtualClient/GetAllReportsResponse")]
        wsReport[] GetAllReports(string sReportPath, int iUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetSingleReport", ReplyAction="http://tempuri.org/IVirtualClient/GetSingleReportResponse")]
        wsReport GetSingleReport(string sFullReportName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetHTMLFromFile", ReplyAction="http://tempuri.org/IVirtualClient/GetHTMLFromFileResponse")]
        string GetHTMLFromFile(string sReportName, ParameterValue[] CParameterValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetReportHtml", ReplyAction="http://tempuri.org/IVirtualClient/GetReportHtmlResponse")]
        string GetReportHtml(string sReportName, ParameterValueCollection CParameterValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetReportXlsx", ReplyAction="http://tempuri.org/IVirtualClient/GetReportXlsxResponse")]
        string GetReportXlsx(string sReportName, ParameterValueCollection CParameterValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetReportCSV", ReplyAction="http://tempuri.org/IVirtualClient/GetReportCSVResponse")]
        string GetReportCSV(string sReportName, ParameterValueCollection CParameterValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetReportPDF", ReplyAction="http://tempuri.org/IVirtualClient/GetReportPDFResponse")]
        string GetReportPDF(string sReportName, ParameterValueCollection CParameterValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetReportRTF", ReplyAction="http://tempuri.org/IVirtualClient/GetReportRTFResponse")]
        string GetReportRTF(string sReportName, ParameterValueCollection CParameterValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/AddDiscountSetResponse")]
        int AddDiscountSet(string sDiscountSetName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/EditDiscountSetResponse")]
        void EditDiscountSet(int iDiscountSetID, string sDiscountSetName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllLookUp", ReplyAction="http://tempuri.org/IVirtualClient/GetAllLookUpResponse")]
        SimpleScreenCategorySet[] GetAllLookUp();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddTenderType", ReplyAction="http://tempuri.org/IVirtualClient/AddTenderTypeResponse")]
        int AddTenderType(TenderType oTenderType, string sActionType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRestaurantName", ReplyAction="http://tempuri.org/IVirtualClient/GetRestaurantNameResponse")]
        string GetRestaurantName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDSForReport", ReplyAction="http://tempuri.org/IVirtualClient/GetDSForReportResponse")]
        string GetDSForReport(string sReportName, ParameterValue[] parameterValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addFavoriteReport", ReplyAction="http://tempuri.org/IVirtualClient/addFavoriteReportResponse")]
        int addFavoriteReport(FavoriteReport FavRpt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/DeleteDiscountSetResponse")]
        void DeleteDiscountSet(int iDiscountSetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteSectionSet", ReplyAction="http://tempuri.org/IVirtualClient/DeleteSectionSetResponse")]
        void DeleteSectionSet(int iSectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteCategorySet", ReplyAction="http://tempuri.org/IVirtualClient/DeleteCategorySetResponse")]
        void DeleteCategorySet(int iCategoryId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/deleteFavoriteReport", ReplyAction="http://tempuri.org/IVirtualClient/deleteFavoriteReportResponse")]
        int deleteFavoriteReport(int userID, string reportName, string reportType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRevCenter", ReplyAction="http://tempuri.org/IVirtualClient/GetRevCenterResponse")]
        int GetRevCenter(int iSectionID, int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetActiveUsers", ReplyAction="http://tempuri.org/IVirtualClient/GetActiveUsersResponse")]
        User[] GetActiveUsers(string dtStart, string dtEnd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDailyReport", ReplyAction="http://tempuri.org/IVirtualClient/GetDailyReportResponse")]
        string GetDailyReport(System.DateTime dtStart, System.DateTime dtEnd, int iPrinterWidth, int revCenterId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetUsersDailyReport", ReplyAction="http://tempuri.org/IVirtualClient/GetUsersDailyReportResponse")]
        string GetUsersDailyReport(System.DateTime original_st_date, System.DateTime original_end_date, int printerWidth, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllUsers", ReplyAction="http://tempuri.org/IVirtualClient/GetAllUsersResponse")]
        UserCollection GetAllUsers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetJobedUsers", ReplyAction="http://tempuri.org/IVirtualClient/GetJobedUsersResponse")]
        UserCollection GetJobedUsers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetSecurityTemplate", ReplyAction="http://tempuri.org/IVirtualClient/GetSecurityTemplateResponse")]
        SecurityTemplate[] GetSecurityTemplate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getPinApplicableFunctions", ReplyAction="http://tempuri.org/IVirtualClient/getPinApplicableFunctionsResponse")]
        SecurityTemplate getPinApplicableFunctions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/saveSecurityTemplateSettings", ReplyAction="http://tempuri.org/IVirtualClient/saveSecurityTemplateSettingsResponse")]
        void saveSecurityTemplateSettings(SecurityTemplate template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkJobsFromUser", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkJobsFromUserResponse")]
        void UnlinkJobsFromUser(int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkJobToUser", ReplyAction="http://tempuri.org/IVirtualClient/LinkJobToUserResponse")]
        void LinkJobToUser(int iUserID, int iJobID, decimal cPayRate, decimal cOTPayRate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getDrawersDailyReport", ReplyAction="http://tempuri.org/IVirtualClient/getDrawersDailyReportResponse")]
        string getDrawersDailyReport(System.DateTime startDate, System.DateTime endDate, int width);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getJobsForUser", ReplyAction="http://tempuri.org/IVirtualClient/getJobsForUserResponse")]
        JobCollection getJobsForUser(int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getSecuritySettingsForUser", ReplyAction="http://tempuri.org/IVirtualClient/getSecuritySettingsForUserResponse")]
        Security getSecuritySettingsForUser(int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getGetDisplayNameOfSecurity", ReplyAction="http://tempuri.org/IVirtualClient/getGetDisplayNameOfSecurityResponse")]
        string getGetDisplayNameOfSecurity(string sXmlName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkSecSettingToUser", ReplyAction="http://tempuri.org/IVirtualClient/LinkSecSettingToUserResponse")]
        void LinkSecSettingToUser(int iUserID, string sXmlName, int iValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkSecSettingFromUser", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkSecSettingFromUserResponse")]
        void UnlinkSecSettingFromUser(int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditUser", ReplyAction="http://tempuri.org/IVirtualClient/EditUserResponse")]
        int EditUser(User oUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddUser", ReplyAction="http://tempuri.org/IVirtualClient/AddUserResponse")]
        int AddUser(User oUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllDiscountList", ReplyAction="http://tempuri.org/IVirtualClient/GetAllDiscountListResponse")]
        Discount[] GetAllDiscountList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDiscountSetContents", ReplyAction="http://tempuri.org/IVirtualClient/GetDiscountSetContentsResponse")]
        Discount[] GetDiscountSetContents(int iDiscountSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/clearDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/clearDiscountSetResponse")]
        void clearDiscountSet(int iDiscountSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addDiscountToDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/addDiscountToDiscountSetResponse")]
        void addDiscountToDiscountSet(int lSetID, int lDiscountID, int lOrd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ReorderJob", ReplyAction="http://tempuri.org/IVirtualClient/ReorderJobResponse")]
        void ReorderJob(int iJobID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllPrintersFromJob", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllPrintersFromJobResponse")]
        void UnlinkAllPrintersFromJob(int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkPrinterToJob", ReplyAction="http://tempuri.org/IVirtualClient/LinkPrinterToJobResponse")]
        void LinkPrinterToJob(int iJobID, int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetPrintersForJob", ReplyAction="http://tempuri.org/IVirtualClient/GetPrintersForJobResponse")]
        PrintQueueSettings[] GetPrintersForJob(int iJobID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllReasons", ReplyAction="http://tempuri.org/IVirtualClient/GetAllReasonsResponse")]
        VoidReason[] GetAllReasons();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddVoidReason", ReplyAction="http://tempuri.org/IVirtualClient/AddVoidReasonResponse")]
        int AddVoidReason();
       
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditVoidReason", ReplyAction="http://tempuri.org/IVirtualClient/EditVoidReasonResponse")]
        int EditVoidReason(VoidReason oVoidReason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddJob", ReplyAction="http://tempuri.org/IVirtualClient/AddJobResponse")]
        int AddJob(string sJobName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditJob", ReplyAction="http://tempuri.org/IVirtualClient/EditJobResponse")]
        void EditJob(Job oJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFreshSheet", ReplyAction="http://tempuri.org/IVirtualClient/GetFreshSheetResponse")]
        MenuItem[] GetFreshSheet(bool bValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ClearFreshSheet", ReplyAction="http://tempuri.org/IVirtualClient/ClearFreshSheetResponse")]
        void ClearFreshSheet();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/setFreshItemQty", ReplyAction="http://tempuri.org/IVirtualClient/setFreshItemQtyResponse")]
        void setFreshItemQty(int iMenuItemID, double dQty, int iThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddDiscount", ReplyAction="http://tempuri.org/IVirtualClient/AddDiscountResponse")]
        int AddDiscount(string sDiscountName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditDiscount", ReplyAction="http://tempuri.org/IVirtualClient/EditDiscountResponse")]
        void EditDiscount(Discount oDiscount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllItemsFromDiscount", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllItemsFromDiscountResponse")]
        void UnlinkAllItemsFromDiscount(int iDiscountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllPriceGroupsFromDiscount", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllPriceGroupsFromDiscountResponse")]
        void UnlinkAllPriceGroupsFromDiscount(int iDiscountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkItemToDiscount", ReplyAction="http://tempuri.org/IVirtualClient/LinkItemToDiscountResponse")]
        void LinkItemToDiscount(int iDiscountID, int iMenuItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkPriceGroupToDiscount", ReplyAction="http://tempuri.org/IVirtualClient/LinkPriceGroupToDiscountResponse")]
        void LinkPriceGroupToDiscount(int iDiscountID, int iPriceGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemsForDiscount", ReplyAction="http://tempuri.org/IVirtualClient/GetItemsForDiscountResponse")]
        MenuItemCollection GetItemsForDiscount(int iDiscountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetPGForDiscount", ReplyAction="http://tempuri.org/IVirtualClient/GetPGForDiscountResponse")]
        ItemGroupCollection GetPGForDiscount(int iDiscountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllChoicesFromPrinter", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllChoicesFromPrinterResponse")]
        void UnlinkAllChoicesFromPrinter(int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllItemsFromPrinter", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllItemsFromPrinterResponse")]
        void UnlinkAllItemsFromPrinter(int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllJobsFromPrinter", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllJobsFromPrinterResponse")]
        void UnlinkAllJobsFromPrinter(int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkChoiceToPrinter", ReplyAction="http://tempuri.org/IVirtualClient/LinkChoiceToPrinterResponse")]
        void LinkChoiceToPrinter(int iChoiceID, int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkJobToPrinter", ReplyAction="http://tempuri.org/IVirtualClient/LinkJobToPrinterResponse")]
        void LinkJobToPrinter(int iJobID, int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetChoicesForPrinter", ReplyAction="http://tempuri.org/IVirtualClient/GetChoicesForPrinterResponse")]
        ChoiceCollection GetChoicesForPrinter(int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemsForPrinter", ReplyAction="http://tempuri.org/IVirtualClient/GetItemsForPrinterResponse")]
        MenuItemCollection GetItemsForPrinter(int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetJobsForPrinter", ReplyAction="http://tempuri.org/IVirtualClient/GetJobsForPrinterResponse")]
        JobCollection GetJobsForPrinter(int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddPrinter", ReplyAction="http://tempuri.org/IVirtualClient/AddPrinterResponse")]
        int AddPrinter(string sPrinterName, bool bActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditPrinter", ReplyAction="http://tempuri.org/IVirtualClient/EditPrinterResponse")]
        void EditPrinter(PrintQueueSettings oPrintQueueSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetWorkShifts", ReplyAction="http://tempuri.org/IVirtualClient/GetWorkShiftsResponse")]
        ShiftCollection GetWorkShifts(System.DateTime dt_start, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteWorkShift", ReplyAction="http://tempuri.org/IVirtualClient/DeleteWorkShiftResponse")]
        void DeleteWorkShift(int shiftId, int lUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getShiftSales", ReplyAction="http://tempuri.org/IVirtualClient/getShiftSalesResponse")]
        decimal getShiftSales(int shiftId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditWorkShift", ReplyAction="http://tempuri.org/IVirtualClient/EditWorkShiftResponse")]
        void EditWorkShift(Shift oShift);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddWorkShift", ReplyAction="http://tempuri.org/IVirtualClient/AddWorkShiftResponse")]
        int AddWorkShift(Shift oShift);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllMessages", ReplyAction="http://tempuri.org/IVirtualClient/GetAllMessagesResponse")]
        MessageCollection GetAllMessages(System.DateTime dt_start, System.DateTime dt_end);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MessageRead", ReplyAction="http://tempuri.org/IVirtualClient/MessageReadResponse")]
        void MessageRead(int iMsgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MessageUnreadForAll", ReplyAction="http://tempuri.org/IVirtualClient/MessageUnreadForAllResponse")]
        void MessageUnreadForAll(int iMsgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MessageDeleteForAll", ReplyAction="http://tempuri.org/IVirtualClient/MessageDeleteForAllResponse")]
        void MessageDeleteForAll(int iMsgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ReadMsgAndKeep", ReplyAction="http://tempuri.org/IVirtualClient/ReadMsgAndKeepResponse")]
        void ReadMsgAndKeep(int iMsgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeleteMessage", ReplyAction="http://tempuri.org/IVirtualClient/DeleteMessageResponse")]
        void DeleteMessage(int iMsgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkCategoryToRCandItemGpandMenuItem", ReplyAction="http://tempuri.org/IVirtualClient/LinkCategoryToRCandItemGpandMenuItemResponse")]
        void LinkCategoryToRCandItemGpandMenuItem(string sCatID, string[] ListRC, string[] ListItemGp, string[] ListMenuItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllChoicesFromCategory", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllChoicesFromCategoryResponse")]
        void UnlinkAllChoicesFromCategory(int iCCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddChoiceToChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/AddChoiceToChoiceCategoryResponse")]
        void AddChoiceToChoiceCategory(int iChoiceID, int iCChoiceID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllItemsFromChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllItemsFromChoiceCategoryResponse")]
        void UnlinkAllItemsFromChoiceCategory(int iCCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkItemToChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/LinkItemToChoiceCategoryResponse")]
        void LinkItemToChoiceCategory(int iMenuItemID, int iCCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ClearChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/ClearChoiceCategoryResponse")]
        void ClearChoiceCategory(int iCCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/EditChoiceCategoryResponse")]
        void EditChoiceCategory(ChoiceCategory oChoiceCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/SetChoiceCategoryDefault", ReplyAction="http://tempuri.org/IVirtualClient/SetChoiceCategoryDefaultResponse")]
        void SetChoiceCategoryDefault(ChoiceCategory oChoiceCategory, int iCCatId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetChoiceCategoryDefault", ReplyAction="http://tempuri.org/IVirtualClient/GetChoiceCategoryDefaultResponse")]
        void GetChoiceCategoryDefault(ChoiceCategory oChoiceCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ValidateResponse", ReplyAction="http://tempuri.org/IVirtualClient/ValidateResponseResponse")]
        wsEditResponse ValidateResponse(DataObject dwObject);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllPrintersFromChoice", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllPrintersFromChoiceResponse")]
        void UnlinkAllPrintersFromChoice(int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkPrinterToChoice", ReplyAction="http://tempuri.org/IVirtualClient/LinkPrinterToChoiceResponse")]
        void LinkPrinterToChoice(int iChoiceID, int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkSubChoiceCategoryToChoice", ReplyAction="http://tempuri.org/IVirtualClient/LinkSubChoiceCategoryToChoiceResponse")]
        void LinkSubChoiceCategoryToChoice(int iChoiceID, int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllSubChoiceCategoryFromChoice", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllSubChoiceCategoryFromChoiceResponse")]
        void UnlinkAllSubChoiceCategoryFromChoice(int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllChoiceCategoryFromChoice", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllChoiceCategoryFromChoiceResponse")]
        void UnlinkAllChoiceCategoryFromChoice(int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkChoiceCategoryToChoice", ReplyAction="http://tempuri.org/IVirtualClient/LinkChoiceCategoryToChoiceResponse")]
        void LinkChoiceCategoryToChoice(int iChoiceID, int iPrinterID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditItemGroup", ReplyAction="http://tempuri.org/IVirtualClient/EditItemGroupResponse")]
        void EditItemGroup(ItemGroup oItemGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditChoice", ReplyAction="http://tempuri.org/IVirtualClient/EditChoiceResponse")]
        void EditChoice(Choice oChoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllTaxesFromRevClass", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllTaxesFromRevClassResponse")]
        void UnlinkAllTaxesFromRevClass(int iRevClassID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkTaxToRevClass", ReplyAction="http://tempuri.org/IVirtualClient/LinkTaxToRevClassResponse")]
        void LinkTaxToRevClass(int iTaxID, int iRevClassID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkMenuItemsFromTax", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkMenuItemsFromTaxResponse")]
        void UnlinkMenuItemsFromTax(int iTaxID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkAllRevClassFromTax", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkAllRevClassFromTaxResponse")]
        void UnlinkAllRevClassFromTax(int iTaxID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkTaxToMenuItem", ReplyAction="http://tempuri.org/IVirtualClient/LinkTaxToMenuItemResponse")]
        void LinkTaxToMenuItem(int iTaxID, int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkTaxToSection", ReplyAction="http://tempuri.org/IVirtualClient/LinkTaxToSectionResponse")]
        void LinkTaxToSection(int iTaxID, int iSectionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkSectionsFromTax", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkSectionsFromTaxResponse")]
        void UnlinkSectionsFromTax(int iTaxID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditRevenueClass", ReplyAction="http://tempuri.org/IVirtualClient/EditRevenueClassResponse")]
        void EditRevenueClass(RevenueClass oRevenueClass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTax", ReplyAction="http://tempuri.org/IVirtualClient/EditTaxResponse")]
        void EditTax(Tax oTax);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkPrintersFromItem", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkPrintersFromItemResponse")]
        void UnlinkPrintersFromItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getScreenCatSets", ReplyAction="http://tempuri.org/IVirtualClient/getScreenCatSetsResponse")]
        SimpleScreenCategorySet[] getScreenCatSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllJobs", ReplyAction="http://tempuri.org/IVirtualClient/GetAllJobsResponse")]
        JobCollection GetAllJobs();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllJobsInCatSet", ReplyAction="http://tempuri.org/IVirtualClient/GetAllJobsInCatSetResponse")]
        JobCollection GetAllJobsInCatSet(int SCID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddScreenCatSet", ReplyAction="http://tempuri.org/IVirtualClient/AddScreenCatSetResponse")]
        void AddScreenCatSet(string sCatName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditScreenCatSet", ReplyAction="http://tempuri.org/IVirtualClient/EditScreenCatSetResponse")]
        void EditScreenCatSet(int iScreenCatSetID, string sCatName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ClearScreenCatSet", ReplyAction="http://tempuri.org/IVirtualClient/ClearScreenCatSetResponse")]
        void ClearScreenCatSet(int iScreenCatSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCategoryToCategorySet", ReplyAction="http://tempuri.org/IVirtualClient/AddCategoryToCategorySetResponse")]
        void AddCategoryToCategorySet(int iScreenCatSetID, int iCategoryID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EnsureUniqueOrdinalForCategorySet", ReplyAction="http://tempuri.org/IVirtualClient/EnsureUniqueOrdinalForCategorySetResponse")]
        void EnsureUniqueOrdinalForCategorySet();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnmapJobsForCategorySet", ReplyAction="http://tempuri.org/IVirtualClient/UnmapJobsForCategorySetResponse")]
        void UnmapJobsForCategorySet(int iScreenCatSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddJobToCategorySet", ReplyAction="http://tempuri.org/IVirtualClient/AddJobToCategorySetResponse")]
        void AddJobToCategorySet(int iScreenCatSetID, int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCourseGroupsForCourse", ReplyAction="http://tempuri.org/IVirtualClient/GetCourseGroupsForCourseResponse")]
        CourseGroup[] GetCourseGroupsForCourse(int iCourseID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemGroupsForCourse", ReplyAction="http://tempuri.org/IVirtualClient/GetItemGroupsForCourseResponse")]
        ItemGroup[] GetItemGroupsForCourse(int iCourseID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllCourses", ReplyAction="http://tempuri.org/IVirtualClient/GetAllCoursesResponse")]
        Course[] GetAllCourses();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkCourseGroupFromCourse", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkCourseGroupFromCourseResponse")]
        void UnlinkCourseGroupFromCourse(int iCourseID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkCourseToCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/LinkCourseToCourseGroupResponse")]
        void LinkCourseToCourseGroup(int iCourseID, int iCourseGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkItemGroupFromCourse", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkItemGroupFromCourseResponse")]
        void UnlinkItemGroupFromCourse(int iCourseID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkItemGroupToCourse", ReplyAction="http://tempuri.org/IVirtualClient/LinkItemGroupToCourseResponse")]
        void LinkItemGroupToCourse(int iCourseID, int iItemGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCourse", ReplyAction="http://tempuri.org/IVirtualClient/AddCourseResponse")]
        int AddCourse(string sCourseName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditCourse", ReplyAction="http://tempuri.org/IVirtualClient/EditCourseResponse")]
        void EditCourse(Course oCourse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/AddCourseGroupResponse")]
        int AddCourseGroup(string sCourseGroupName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/EditCourseGroupResponse")]
        void EditCourseGroup(CourseGroup oCourse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllCourseGroups", ReplyAction="http://tempuri.org/IVirtualClient/GetAllCourseGroupsResponse")]
        CourseGroup[] GetAllCourseGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCoursesInCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/GetCoursesInCourseGroupResponse")]
        Course[] GetCoursesInCourseGroup(int iCourseGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemGroupsForCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/GetItemGroupsForCourseGroupResponse")]
        ItemGroup[] GetItemGroupsForCourseGroup(int iCourseGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkCoursesFromCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkCoursesFromCourseGroupResponse")]
        void UnlinkCoursesFromCourseGroup(int iCourseGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkItemGroupFromCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkItemGroupFromCourseGroupResponse")]
        void UnlinkItemGroupFromCourseGroup(int iCourseGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkItemGroupToCourseGroup", ReplyAction="http://tempuri.org/IVirtualClient/LinkItemGroupToCourseGroupResponse")]
        void LinkItemGroupToCourseGroup(int iItemGroupID, int iCourseGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllRevenueCenters", ReplyAction="http://tempuri.org/IVirtualClient/GetAllRevenueCentersResponse")]
        RevenueCenterCollection GetAllRevenueCenters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllAreaSets", ReplyAction="http://tempuri.org/IVirtualClient/GetAllAreaSetsResponse")]
        AreaSetCollection GetAllAreaSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAreaSetContents", ReplyAction="http://tempuri.org/IVirtualClient/GetAreaSetContentsResponse")]
        TableAreaList[] GetAreaSetContents(int iSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddRevenueCenter", ReplyAction="http://tempuri.org/IVirtualClient/AddRevenueCenterResponse")]
        int AddRevenueCenter(RevenueCenter oRevenueCenter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditRevenueCenter", ReplyAction="http://tempuri.org/IVirtualClient/EditRevenueCenterResponse")]
        void EditRevenueCenter(RevenueCenter oRevenueCenter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ReorderRevenueCenterSource", ReplyAction="http://tempuri.org/IVirtualClient/ReorderRevenueCenterSourceResponse")]
        void ReorderRevenueCenterSource(string[] orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTableArea", ReplyAction="http://tempuri.org/IVirtualClient/EditTableAreaResponse")]
        void EditTableArea(TableArea oTableArea);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTableAreaLayout", ReplyAction="http://tempuri.org/IVirtualClient/EditTableAreaLayoutResponse")]
        void EditTableAreaLayout(int tableAreaID, string LayoutData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTableAreaBackgroundByURL", ReplyAction="http://tempuri.org/IVirtualClient/EditTableAreaBackgroundByURLResponse")]
        wsEditResponse EditTableAreaBackgroundByURL(int tableAreaId, string url);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTableAreaBackgroundByBase64String", ReplyAction="http://tempuri.org/IVirtualClient/EditTableAreaBackgroundByBase64StringResponse")]
        wsEditResponse EditTableAreaBackgroundByBase64String(int tableAreaId, string base64String);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addTableArea", ReplyAction="http://tempuri.org/IVirtualClient/addTableAreaResponse")]
        int addTableArea(TableArea oTableArea);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkTableAreaFromRevCenter", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkTableAreaFromRevCenterResponse")]
        void UnlinkTableAreaFromRevCenter(int iRevCenterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkTableAreaToRevCenter", ReplyAction="http://tempuri.org/IVirtualClient/LinkTableAreaToRevCenterResponse")]
        void LinkTableAreaToRevCenter(int iRevCenterID, int iAreaID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkJobsFromRevCenter", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkJobsFromRevCenterResponse")]
        void UnlinkJobsFromRevCenter(int iRevCenterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkJobToRevCenter", ReplyAction="http://tempuri.org/IVirtualClient/LinkJobToRevCenterResponse")]
        void LinkJobToRevCenter(int iRevCenterID, int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetJobsInAreaSet", ReplyAction="http://tempuri.org/IVirtualClient/GetJobsInAreaSetResponse")]
        Job[] GetJobsInAreaSet(int iAreaSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkSectionsFromAreaSet", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkSectionsFromAreaSetResponse")]
        void UnlinkSectionsFromAreaSet(int iAreaSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnMapJobsFromAreaSet", ReplyAction="http://tempuri.org/IVirtualClient/UnMapJobsFromAreaSetResponse")]
        void UnMapJobsFromAreaSet(int iAreaSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddAreaToAreaSet", ReplyAction="http://tempuri.org/IVirtualClient/AddAreaToAreaSetResponse")]
        void AddAreaToAreaSet(int iTableAreaSetID, int iAreaSetID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddJobToAreaSet", ReplyAction="http://tempuri.org/IVirtualClient/AddJobToAreaSetResponse")]
        void AddJobToAreaSet(int iTableAreaSetID, int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddSectionSet", ReplyAction="http://tempuri.org/IVirtualClient/AddSectionSetResponse")]
        int AddSectionSet(string sSectionSetName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditSectionSet", ReplyAction="http://tempuri.org/IVirtualClient/EditSectionSetResponse")]
        void EditSectionSet(int iAreaSetID, string sSectionSetName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllTenderTypes", ReplyAction="http://tempuri.org/IVirtualClient/GetAllTenderTypesResponse")]
        TenderType[] GetAllTenderTypes(int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllDiscountSets", ReplyAction="http://tempuri.org/IVirtualClient/GetAllDiscountSetsResponse")]
        DiscountSet[] GetAllDiscountSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetJobsForTenderType", ReplyAction="http://tempuri.org/IVirtualClient/GetJobsForTenderTypeResponse")]
        JobCollection GetJobsForTenderType(int iTebderTypeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkJobsFromTenderType", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkJobsFromTenderTypeResponse")]
        void UnlinkJobsFromTenderType(int iTenderTypeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkJobToTenderType", ReplyAction="http://tempuri.org/IVirtualClient/LinkJobToTenderTypeResponse")]
        void LinkJobToTenderType(int iJobID, int iTenderTypeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetJobsForDiscounts", ReplyAction="http://tempuri.org/IVirtualClient/GetJobsForDiscountsResponse")]
        Job[] GetJobsForDiscounts(int iDiscountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkJobsFromDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkJobsFromDiscountSetResponse")]
        void UnlinkJobsFromDiscountSet(int iDiscountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkJobToDiscountSet", ReplyAction="http://tempuri.org/IVirtualClient/LinkJobToDiscountSetResponse")]
        void LinkJobToDiscountSet(int iDiscountID, int iJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getPMSTickets", ReplyAction="http://tempuri.org/IVirtualClient/getPMSTicketsResponse")]
        wsPMSTicket[] getPMSTickets(System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, string room, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/TransferTicket", ReplyAction="http://tempuri.org/IVirtualClient/TransferTicketResponse")]
        wsTicketChangeResult TransferTicket(int id, int newOwner, int transferringUserId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditTicketLocation", ReplyAction="http://tempuri.org/IVirtualClient/EditTicketLocationResponse")]
        wsTicketChangeResult EditTicketLocation(int id, int newSectionId, int newLocationId, int editingUserId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetUserTicketListForDay", ReplyAction="http://tempuri.org/IVirtualClient/GetUserTicketListForDayResponse")]
        TicketList GetUserTicketListForDay(int userid, System.DateTime day);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetUserJobName", ReplyAction="http://tempuri.org/IVirtualClient/GetUserJobNameResponse")]
        string GetUserJobName(int lUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetUserName", ReplyAction="http://tempuri.org/IVirtualClient/GetUserNameResponse")]
        string GetUserName(int lUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetUsersForJob", ReplyAction="http://tempuri.org/IVirtualClient/GetUsersForJobResponse")]
        UserCollection GetUsersForJob(int lJobID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTenderTypes", ReplyAction="http://tempuri.org/IVirtualClient/GetTenderTypesResponse")]
        TenderTypeCollection GetTenderTypes(int lJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetUsers", ReplyAction="http://tempuri.org/IVirtualClient/GetUsersResponse")]
        wsUser[] GetUsers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllCustomers", ReplyAction="http://tempuri.org/IVirtualClient/GetAllCustomersResponse")]
        wsCustomerResult[] GetAllCustomers(int noOfRecords, int pageNumber, string sortBy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTables", ReplyAction="http://tempuri.org/IVirtualClient/GetTablesResponse")]
        TableCollection GetTables(bool activeOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTablesByArea", ReplyAction="http://tempuri.org/IVirtualClient/getTablesByAreaResponse")]
        TableCollection getTablesByArea(int iAreaID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTableAreas", ReplyAction="http://tempuri.org/IVirtualClient/GetTableAreasResponse")]
        TableAreaCollection GetTableAreas(int lJobID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllMenuforScreenCate", ReplyAction="http://tempuri.org/IVirtualClient/GetAllMenuforScreenCateResponse")]
        FullMenu GetAllMenuforScreenCate(int ScreenCatSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetMenu", ReplyAction="http://tempuri.org/IVirtualClient/GetMenuResponse")]
        wsMenu GetMenu();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DOLOGetMenu", ReplyAction="http://tempuri.org/IVirtualClient/DOLOGetMenuResponse")]
        DOLOGetMenuResult DOLOGetMenu();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetMenuItem", ReplyAction="http://tempuri.org/IVirtualClient/GetMenuItemResponse")]
        wsMenuItem GetMenuItem(int itemId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRestaurantInfo", ReplyAction="http://tempuri.org/IVirtualClient/GetRestaurantInfoResponse")]
        RestaurantInfo GetRestaurantInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDatabaseConnectionInfo", ReplyAction="http://tempuri.org/IVirtualClient/GetDatabaseConnectionInfoResponse")]
        wsDatabaseConnectionInfo GetDatabaseConnectionInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCustomerAddress", ReplyAction="http://tempuri.org/IVirtualClient/AddCustomerAddressResponse")]
        wsAddress AddCustomerAddress(int userid, wsAddress address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UpdateCustomer", ReplyAction="http://tempuri.org/IVirtualClient/UpdateCustomerResponse")]
        int UpdateCustomer(int userID, wsPerson customer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCustomer", ReplyAction="http://tempuri.org/IVirtualClient/GetCustomerResponse")]
        wsPerson GetCustomer(int userid, int customerid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RemoveCustomerFromTicket", ReplyAction="http://tempuri.org/IVirtualClient/RemoveCustomerFromTicketResponse")]
        void RemoveCustomerFromTicket(int userid, int ticketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllMembershipProviders", ReplyAction="http://tempuri.org/IVirtualClient/GetAllMembershipProvidersResponse")]
        wsMembershipProvider[] GetAllMembershipProviders();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCustomerMemberships", ReplyAction="http://tempuri.org/IVirtualClient/GetCustomerMembershipsResponse")]
        wsMembership[] GetCustomerMemberships(int userid, int customerid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetMembershipsForCanonicalId", ReplyAction="http://tempuri.org/IVirtualClient/GetMembershipsForCanonicalIdResponse")]
        wsMembership[] GetMembershipsForCanonicalId(string canonicalId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EnrollMembership", ReplyAction="http://tempuri.org/IVirtualClient/EnrollMembershipResponse")]
        wsEnrollMembershipResult EnrollMembership(string providerName, int customerId, string membershipId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCustomerFavorites", ReplyAction="http://tempuri.org/IVirtualClient/GetCustomerFavoritesResponse")]
        wsMenuItem[] GetCustomerFavorites(int userid, int customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCustomer", ReplyAction="http://tempuri.org/IVirtualClient/AddCustomerResponse")]
        int AddCustomer(int userid, wsPerson customer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCustomerDefault", ReplyAction="http://tempuri.org/IVirtualClient/getCustomerDefaultResponse")]
        wsCustomerDefault getCustomerDefault();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/FindCustomersByAny", ReplyAction="http://tempuri.org/IVirtualClient/FindCustomersByAnyResponse")]
        wsPerson[] FindCustomersByAny(int userid, string searchterm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetJobIDForUser", ReplyAction="http://tempuri.org/IVirtualClient/GetJobIDForUserResponse")]
        int GetJobIDForUser(int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTime", ReplyAction="http://tempuri.org/IVirtualClient/GetTimeResponse")]
        System.DateTime GetTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CompareTime", ReplyAction="http://tempuri.org/IVirtualClient/CompareTimeResponse")]
        string CompareTime(System.DateTime dt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddMenuItem", ReplyAction="http://tempuri.org/IVirtualClient/AddMenuItemResponse")]
        int AddMenuItem(MenuItem oMenuItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditMenuItem", ReplyAction="http://tempuri.org/IVirtualClient/EditMenuItemResponse")]
        int EditMenuItem(MenuItem oMenuItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getCategoriesForItem", ReplyAction="http://tempuri.org/IVirtualClient/getCategoriesForItemResponse")]
        CategoryCollection getCategoriesForItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getChoiceSetsForItem", ReplyAction="http://tempuri.org/IVirtualClient/getChoiceSetsForItemResponse")]
        ChoiceCategoryCollection getChoiceSetsForItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getPrintersForItem", ReplyAction="http://tempuri.org/IVirtualClient/getPrintersForItemResponse")]
        PrintQueueSettings[] getPrintersForItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getHiddenTaxesForItem", ReplyAction="http://tempuri.org/IVirtualClient/getHiddenTaxesForItemResponse")]
        TaxCollection getHiddenTaxesForItem(int iItemID, int iRevClassID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetSingleMenuItem", ReplyAction="http://tempuri.org/IVirtualClient/GetSingleMenuItemResponse")]
        MenuItem GetSingleMenuItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllItemGroups", ReplyAction="http://tempuri.org/IVirtualClient/GetAllItemGroupsResponse")]
        ItemGroup[] GetAllItemGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllRevenueClasses", ReplyAction="http://tempuri.org/IVirtualClient/GetAllRevenueClassesResponse")]
        RevenueClassCollection GetAllRevenueClasses();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllCategories", ReplyAction="http://tempuri.org/IVirtualClient/GetAllCategoriesResponse")]
        CategoryCollection GetAllCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllTaxes", ReplyAction="http://tempuri.org/IVirtualClient/GetAllTaxesResponse")]
        TaxCollection GetAllTaxes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllActiveChoiceSets", ReplyAction="http://tempuri.org/IVirtualClient/GetAllActiveChoiceSetsResponse")]
        ChoiceCategoryCollection GetAllActiveChoiceSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllChoiceSets", ReplyAction="http://tempuri.org/IVirtualClient/GetAllChoiceSetsResponse")]
        ChoiceCategory[] GetAllChoiceSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllPrinters", ReplyAction="http://tempuri.org/IVirtualClient/GetAllPrintersResponse")]
        PrintQueueSettingsCollection GetAllPrinters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllChoices", ReplyAction="http://tempuri.org/IVirtualClient/GetAllChoicesResponse")]
        ChoiceCollection GetAllChoices(string sSortOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemsForCategory", ReplyAction="http://tempuri.org/IVirtualClient/GetItemsForCategoryResponse")]
        MenuItem[] GetItemsForCategory(int iCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddScreenCategory", ReplyAction="http://tempuri.org/IVirtualClient/AddScreenCategoryResponse")]
        int AddScreenCategory(string sCatName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetChoicesForCatRS", ReplyAction="http://tempuri.org/IVirtualClient/GetChoicesForCatRSResponse")]
        Choice[] GetChoicesForCatRS(int iCCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemsForChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/GetItemsForChoiceCategoryResponse")]
        MenuItem[] GetItemsForChoiceCategory(int iCCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddChoiceCategory", ReplyAction="http://tempuri.org/IVirtualClient/AddChoiceCategoryResponse")]
        int AddChoiceCategory(string sCatName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getSubChoiceSetsForChoice", ReplyAction="http://tempuri.org/IVirtualClient/getSubChoiceSetsForChoiceResponse")]
        ChoiceCategoryCollection getSubChoiceSetsForChoice(int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getChoiceSetsForChoice", ReplyAction="http://tempuri.org/IVirtualClient/getChoiceSetsForChoiceResponse")]
        ChoiceCategoryCollection getChoiceSetsForChoice(int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetPrintersForChoice", ReplyAction="http://tempuri.org/IVirtualClient/GetPrintersForChoiceResponse")]
        PrintQueueSettingsCollection GetPrintersForChoice(int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddItemGroup", ReplyAction="http://tempuri.org/IVirtualClient/AddItemGroupResponse")]
        int AddItemGroup(string sDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllMenuItems", ReplyAction="http://tempuri.org/IVirtualClient/GetAllMenuItemsResponse")]
        MenuItem[] GetAllMenuItems(string sSortOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllActiveCategories", ReplyAction="http://tempuri.org/IVirtualClient/GetAllActiveCategoriesResponse")]
        CategoryCollection GetAllActiveCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddChoice", ReplyAction="http://tempuri.org/IVirtualClient/AddChoiceResponse")]
        int AddChoice(string sChoiceName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTaxesForRevClass", ReplyAction="http://tempuri.org/IVirtualClient/GetTaxesForRevClassResponse")]
        Tax[] GetTaxesForRevClass(int iRevClassID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetItemsForTax", ReplyAction="http://tempuri.org/IVirtualClient/GetItemsForTaxResponse")]
        MenuItem[] GetItemsForTax(int iTaxID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRevClassesForTax", ReplyAction="http://tempuri.org/IVirtualClient/GetRevClassesForTaxResponse")]
        RevenueClassCollection GetRevClassesForTax(int iTaxID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddRevenueClass", ReplyAction="http://tempuri.org/IVirtualClient/AddRevenueClassResponse")]
        int AddRevenueClass(RevenueClass oRevenueClass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddTax", ReplyAction="http://tempuri.org/IVirtualClient/AddTaxResponse")]
        int AddTax(string sRateName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCategoriesForCatSet", ReplyAction="http://tempuri.org/IVirtualClient/GetCategoriesForCatSetResponse")]
        CategoryCollection GetCategoriesForCatSet(int SCSetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkScreenCatFromItem", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkScreenCatFromItemResponse")]
        void UnlinkScreenCatFromItem(int iItemID, string sCatName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RemoveAllScreenCatFromItem", ReplyAction="http://tempuri.org/IVirtualClient/RemoveAllScreenCatFromItemResponse")]
        void RemoveAllScreenCatFromItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkScreenCatToItem", ReplyAction="http://tempuri.org/IVirtualClient/LinkScreenCatToItemResponse")]
        void LinkScreenCatToItem(int iItemID, string sCatID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddDefaultSectionToJob", ReplyAction="http://tempuri.org/IVirtualClient/AddDefaultSectionToJobResponse")]
        void AddDefaultSectionToJob(int lJobId, int lAreaId, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RemoveDefaultSectionFromJob", ReplyAction="http://tempuri.org/IVirtualClient/RemoveDefaultSectionFromJobResponse")]
        void RemoveDefaultSectionFromJob(int lJobId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkChoiceSetFromItem", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkChoiceSetFromItemResponse")]
        void UnlinkChoiceSetFromItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkChoiceSetToItem", ReplyAction="http://tempuri.org/IVirtualClient/LinkChoiceSetToItemResponse")]
        void LinkChoiceSetToItem(int iItemID, int iChoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkItemToPrinter", ReplyAction="http://tempuri.org/IVirtualClient/LinkItemToPrinterResponse")]
        void LinkItemToPrinter(int iItemID, int iPrinterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/reorderChoiceCats", ReplyAction="http://tempuri.org/IVirtualClient/reorderChoiceCatsResponse")]
        void reorderChoiceCats(string[] orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/reorderTenderType", ReplyAction="http://tempuri.org/IVirtualClient/reorderTenderTypeResponse")]
        void reorderTenderType(string[] orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/reorderRevCenters", ReplyAction="http://tempuri.org/IVirtualClient/reorderRevCentersResponse")]
        void reorderRevCenters(string[] orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/reorderItemGroups", ReplyAction="http://tempuri.org/IVirtualClient/reorderItemGroupsResponse")]
        void reorderItemGroups(string[] orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/reorderTicketStatus", ReplyAction="http://tempuri.org/IVirtualClient/reorderTicketStatusResponse")]
        void reorderTicketStatus(string[] orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UnlinkItemsFromCat", ReplyAction="http://tempuri.org/IVirtualClient/UnlinkItemsFromCatResponse")]
        void UnlinkItemsFromCat(int iCatID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddItemToScreenCategory", ReplyAction="http://tempuri.org/IVirtualClient/AddItemToScreenCategoryResponse")]
        void AddItemToScreenCategory(int iMenuItemID, int iCategoryID, int iOrdinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/EditScreenCategory", ReplyAction="http://tempuri.org/IVirtualClient/EditScreenCategoryResponse")]
        void EditScreenCategory(Category editedCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/reorderScreenCategory", ReplyAction="http://tempuri.org/IVirtualClient/reorderScreenCategoryResponse")]
        void reorderScreenCategory(System.Collections.Generic.Dictionary<string,string> orderlist);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LinkCategoryToRCandItemGp", ReplyAction="http://tempuri.org/IVirtualClient/LinkCategoryToRCandItemGpResponse")]
        void LinkCategoryToRCandItemGp(string sCatID, string[] ListRC, string[] ListItemGp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/processMessage", ReplyAction="http://tempuri.org/IVirtualClient/processMessageResponse")]
        string processMessage(string message, string signature);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllLocationStatusInfos", ReplyAction="http://tempuri.org/IVirtualClient/GetAllLocationStatusInfosResponse")]
        LocationStatusInfo[] GetAllLocationStatusInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllTicketStatusInfos", ReplyAction="http://tempuri.org/IVirtualClient/GetAllTicketStatusInfosResponse")]
        TicketStatusInfo[] GetAllTicketStatusInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/doPostalLookup", ReplyAction="http://tempuri.org/IVirtualClient/doPostalLookupResponse")]
        postalLookupResponse doPostalLookup(string postcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetProviderSettings", ReplyAction="http://tempuri.org/IVirtualClient/GetProviderSettingsResponse")]
        string GetProviderSettings(string settingsName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetAllScreenCatSets", ReplyAction="http://tempuri.org/IVirtualClient/GetAllScreenCatSetsResponse")]
        CategorySetCollection GetAllScreenCatSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetPublicKey", ReplyAction="http://tempuri.org/IVirtualClient/GetPublicKeyResponse")]
        string GetPublicKey();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetVoidedTicketItems", ReplyAction="http://tempuri.org/IVirtualClient/GetVoidedTicketItemsResponse")]
        wsTicketItemVoid[] GetVoidedTicketItems(int ticketId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DisableServicebus", ReplyAction="http://tempuri.org/IVirtualClient/DisableServicebusResponse")]
        bool DisableServicebus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/FinalizeTipCard", ReplyAction="http://tempuri.org/IVirtualClient/FinalizeTipCardResponse")]
        wsCardTransactionResult FinalizeTipCard(int preAuthTransactionId, decimal transactionAmountWithoutTip, decimal tipAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddCardTransaction", ReplyAction="http://tempuri.org/IVirtualClient/AddCardTransactionResponse")]
        wsCardTransactionResult AddCardTransaction(int ticketID, int userID, ref wsCardTransaction theCardTransaction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/Login", ReplyAction="http://tempuri.org/IVirtualClient/LoginResponse")]
        string Login(int userId, string deviceType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/Logout", ReplyAction="http://tempuri.org/IVirtualClient/LogoutResponse")]
        string Logout(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetLicenseID", ReplyAction="http://tempuri.org/IVirtualClient/GetLicenseIDResponse")]
        string GetLicenseID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetLicense", ReplyAction="http://tempuri.org/IVirtualClient/GetLicenseResponse")]
        wsLicense GetLicense();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetLocalBrainDetails", ReplyAction="http://tempuri.org/IVirtualClient/GetLocalBrainDetailsResponse")]
        System.Collections.Generic.Dictionary<string,string> GetLocalBrainDetails();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/Clockout", ReplyAction="http://tempuri.org/IVirtualClient/ClockoutResponse")]
        bool Clockout(int userId, int clockedOutByUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/Clockin", ReplyAction="http://tempuri.org/IVirtualClient/ClockinResponse")]
        bool Clockin(int userid, int jobid, string cashDrawer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/LicenseHasFeature", ReplyAction="http://tempuri.org/IVirtualClient/LicenseHasFeatureResponse")]
        bool LicenseHasFeature(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetLicenseFeature", ReplyAction="http://tempuri.org/IVirtualClient/GetLicenseFeatureResponse")]
        wsLicenseFeature GetLicenseFeature(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetMenuCategories", ReplyAction="http://tempuri.org/IVirtualClient/GetMenuCategoriesResponse")]
        wsCategory[] GetMenuCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDiscounts", ReplyAction="http://tempuri.org/IVirtualClient/GetDiscountsResponse")]
        wsDiscount[] GetDiscounts();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetMenuItemsForCategory", ReplyAction="http://tempuri.org/IVirtualClient/GetMenuItemsForCategoryResponse")]
        wsMenuItem[] GetMenuItemsForCategory(int catId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetDataProviderList", ReplyAction="http://tempuri.org/IVirtualClient/GetDataProviderListResponse")]
        DataProviderDescriptionCollection GetDataProviderList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetData", ReplyAction="http://tempuri.org/IVirtualClient/GetDataResponse")]
        string GetData(DataRequest value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetEmployeesClockedIn", ReplyAction="http://tempuri.org/IVirtualClient/GetEmployeesClockedInResponse")]
        UserCollection GetEmployeesClockedIn();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetMessages", ReplyAction="http://tempuri.org/IVirtualClient/GetMessagesResponse")]
        MessageCollection GetMessages(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCustomersByEmail", ReplyAction="http://tempuri.org/IVirtualClient/GetCustomersByEmailResponse")]
        Person[] GetCustomersByEmail(string Email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetNewCustomers", ReplyAction="http://tempuri.org/IVirtualClient/GetNewCustomersResponse")]
        Person[] GetNewCustomers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCurrentCustomers", ReplyAction="http://tempuri.org/IVirtualClient/GetCurrentCustomersResponse")]
        Person[] GetCurrentCustomers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetVersion", ReplyAction="http://tempuri.org/IVirtualClient/GetVersionResponse")]
        string GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetSchema", ReplyAction="http://tempuri.org/IVirtualClient/GetSchemaResponse")]
        int GetSchema();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetFinancialOverview", ReplyAction="http://tempuri.org/IVirtualClient/GetFinancialOverviewResponse")]
        string GetFinancialOverview();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetCashReconciliation", ReplyAction="http://tempuri.org/IVirtualClient/GetCashReconciliationResponse")]
        CashReconciliation GetCashReconciliation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetReceipts", ReplyAction="http://tempuri.org/IVirtualClient/GetReceiptsResponse")]
        ReceiptsInfo GetReceipts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetActiveChoices", ReplyAction="http://tempuri.org/IVirtualClient/GetActiveChoicesResponse")]
        wsChoice[] GetActiveChoices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRecentMenuItemsForCustomer", ReplyAction="http://tempuri.org/IVirtualClient/GetRecentMenuItemsForCustomerResponse")]
        wsMenuItem[] GetRecentMenuItemsForCustomer(int userid, int customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/UpdateCustomerAddress", ReplyAction="http://tempuri.org/IVirtualClient/UpdateCustomerAddressResponse")]
        wsAddress UpdateCustomerAddress(int userid, ref wsAddress address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/DeactivateCustomerAddress", ReplyAction="http://tempuri.org/IVirtualClient/DeactivateCustomerAddressResponse")]
        void DeactivateCustomerAddress(int userid, wsAddress address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetActiveChoiceCategories", ReplyAction="http://tempuri.org/IVirtualClient/GetActiveChoiceCategoriesResponse")]
        wsChoiceCategory[] GetActiveChoiceCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicketsSince", ReplyAction="http://tempuri.org/IVirtualClient/getTicketsSinceResponse")]
        wsTicket[] getTicketsSince(System.DateTime sinceWhen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicketsSinceWithVoided", ReplyAction="http://tempuri.org/IVirtualClient/getTicketsSinceWithVoidedResponse")]
        wsTicket[] getTicketsSinceWithVoided(System.DateTime sinceWhen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getOpenTickets", ReplyAction="http://tempuri.org/IVirtualClient/getOpenTicketsResponse")]
        wsTicket[] getOpenTickets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getOpenTicketsByUserId", ReplyAction="http://tempuri.org/IVirtualClient/getOpenTicketsByUserIdResponse")]
        wsTicket[] getOpenTicketsByUserId(int userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getOpenTicketsByName", ReplyAction="http://tempuri.org/IVirtualClient/getOpenTicketsByNameResponse")]
        wsTicket[] getOpenTicketsByName(string input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/splitTicket", ReplyAction="http://tempuri.org/IVirtualClient/splitTicketResponse")]
        Ticket[] splitTicket(int ticketID, int[] coverIdsToSplit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CancelPendingTicket", ReplyAction="http://tempuri.org/IVirtualClient/CancelPendingTicketResponse")]
        bool CancelPendingTicket(int pendingID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CommitPendingTicket", ReplyAction="http://tempuri.org/IVirtualClient/CommitPendingTicketResponse")]
        int CommitPendingTicket(int pendingID, wsTransaction theTransaction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CommitPendingTicketWithCard", ReplyAction="http://tempuri.org/IVirtualClient/CommitPendingTicketWithCardResponse")]
        wsCommitPendingTicketWithCardResult CommitPendingTicketWithCard(ref int pendingId, wsCardTransaction theCardTransaction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CloseTicket", ReplyAction="http://tempuri.org/IVirtualClient/CloseTicketResponse")]
        void CloseTicket(int user_id, int ticketId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetPendingTicket", ReplyAction="http://tempuri.org/IVirtualClient/GetPendingTicketResponse")]
        Ticket GetPendingTicket(int pendingID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CommitPendingTicketWithNoTransaction", ReplyAction="http://tempuri.org/IVirtualClient/CommitPendingTicketWithNoTransactionResponse")]
        int CommitPendingTicketWithNoTransaction(int pendingID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/TrialCommit", ReplyAction="http://tempuri.org/IVirtualClient/TrialCommitResponse")]
        TrialResponse TrialCommit(int userid, wsTrialTicket theTrial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AssociateCustomerTickets", ReplyAction="http://tempuri.org/IVirtualClient/AssociateCustomerTicketsResponse")]
        bool AssociateCustomerTickets(int userid, int[] ticketIDs, int CustomerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/VoidTicket", ReplyAction="http://tempuri.org/IVirtualClient/VoidTicketResponse")]
        bool VoidTicket(int userid, int ticketid, int reasonid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetRecentTicketsForCustomer", ReplyAction="http://tempuri.org/IVirtualClient/GetRecentTicketsForCustomerResponse")]
        wsTrialTicket[] GetRecentTicketsForCustomer(int userid, int customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTicketMenuItems", ReplyAction="http://tempuri.org/IVirtualClient/GetTicketMenuItemsResponse")]
        wsMenuItem[] GetTicketMenuItems(int userid, int ticketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicketHeaders", ReplyAction="http://tempuri.org/IVirtualClient/getTicketHeadersResponse")]
        TicketCollection getTicketHeaders(string dtStart, string dtEnd, int lUserID, bool bRealHours, bool bAllUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicketContents", ReplyAction="http://tempuri.org/IVirtualClient/getTicketContentsResponse")]
        TicketList getTicketContents(int lTicketID, bool uncached);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTransForTicket", ReplyAction="http://tempuri.org/IVirtualClient/getTransForTicketResponse")]
        PaymentCollection getTransForTicket(int lTicketID, bool bIncludeVoided);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/canReopenTicket", ReplyAction="http://tempuri.org/IVirtualClient/canReopenTicketResponse")]
        bool canReopenTicket(int iTicketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ReopenClosedTicket", ReplyAction="http://tempuri.org/IVirtualClient/ReopenClosedTicketResponse")]
        void ReopenClosedTicket(int lUserID, int ticket_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MakeGuestCheckForPrinter", ReplyAction="http://tempuri.org/IVirtualClient/MakeGuestCheckForPrinterResponse")]
        bool MakeGuestCheckForPrinter(int ticketId, int printerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MakePrintJobForSlipPrinter", ReplyAction="http://tempuri.org/IVirtualClient/MakePrintJobForSlipPrinterResponse")]
        bool MakePrintJobForSlipPrinter(string contents, int printerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetGuestCheck", ReplyAction="http://tempuri.org/IVirtualClient/GetGuestCheckResponse")]
        string GetGuestCheck(int ticketId, int width);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/GetTransactionReceipt", ReplyAction="http://tempuri.org/IVirtualClient/GetTransactionReceiptResponse")]
        string GetTransactionReceipt(int transactionId, int width);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MakeTransactionReceiptForPrinter", ReplyAction="http://tempuri.org/IVirtualClient/MakeTransactionReceiptForPrinterResponse")]
        bool MakeTransactionReceiptForPrinter(int transactionId, int printerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/CancelTransaction", ReplyAction="http://tempuri.org/IVirtualClient/CancelTransactionResponse")]
        wsTicketChangeResult CancelTransaction(int transactionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ReleaseHeldItems", ReplyAction="http://tempuri.org/IVirtualClient/ReleaseHeldItemsResponse")]
        wsTicketChangeResult ReleaseHeldItems(int userId, int ticketId, int[] ticketItemIdsToRelease);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/ReleaseHeldItem", ReplyAction="http://tempuri.org/IVirtualClient/ReleaseHeldItemResponse")]
        wsTicketChangeResult ReleaseHeldItem(int userId, int ticketId, int ticketItemId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addTransactionToTicket", ReplyAction="http://tempuri.org/IVirtualClient/addTransactionToTicketResponse")]
        wsTicketChangeResult addTransactionToTicket(int userid, int ticketID, wsTransaction transaction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RemoveTaxFromTicket", ReplyAction="http://tempuri.org/IVirtualClient/RemoveTaxFromTicketResponse")]
        wsTicketChangeResult RemoveTaxFromTicket(int userid, int ticketId, int taxRateId, string reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddTaxToTicket", ReplyAction="http://tempuri.org/IVirtualClient/AddTaxToTicketResponse")]
        wsTicketChangeResult AddTaxToTicket(int userid, int ticketId, int taxRateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/AddGratuity", ReplyAction="http://tempuri.org/IVirtualClient/AddGratuityResponse")]
        wsTicketChangeResult AddGratuity(int userid, int ticketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RemoveGratuity", ReplyAction="http://tempuri.org/IVirtualClient/RemoveGratuityResponse")]
        wsTicketChangeResult RemoveGratuity(int userid, int ticketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addDiscountToTicket", ReplyAction="http://tempuri.org/IVirtualClient/addDiscountToTicketResponse")]
        wsDiscountAddResult addDiscountToTicket(int userid, int ticketID, int discountTypeId, decimal discountAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addDiscountToItem", ReplyAction="http://tempuri.org/IVirtualClient/addDiscountToItemResponse")]
        wsDiscountAddResult addDiscountToItem(int userid, int ticketID, int ticketItemId, int discountTypeId, decimal discountAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/removeDiscountFromTicket", ReplyAction="http://tempuri.org/IVirtualClient/removeDiscountFromTicketResponse")]
        wsDiscountRemoveResult removeDiscountFromTicket(int userid, int ticketID, int discountInstanceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/removeDiscountFromItem", ReplyAction="http://tempuri.org/IVirtualClient/removeDiscountFromItemResponse")]
        wsDiscountRemoveResult removeDiscountFromItem(int userid, int ticketID, int ticketItemId, int discountInstanceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/MoveItemToCover", ReplyAction="http://tempuri.org/IVirtualClient/MoveItemToCoverResponse")]
        wsTicketChangeResult MoveItemToCover(int userId, int ticketId, int ticketItemId, int coverIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addItemToTicket", ReplyAction="http://tempuri.org/IVirtualClient/addItemToTicketResponse")]
        wsTicketChangeResult addItemToTicket(int userId, int ticketId, int coverIndex, wsTrialMenuItem trm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/addMultipleToTicket", ReplyAction="http://tempuri.org/IVirtualClient/addMultipleToTicketResponse")]
        wsTicketChangeResult addMultipleToTicket(int userId, int ticketId, wsTrialTicket changes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicket", ReplyAction="http://tempuri.org/IVirtualClient/getTicketResponse")]
        wsTicket getTicket(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/getTicketByGuid", ReplyAction="http://tempuri.org/IVirtualClient/getTicketByGuidResponse")]
        wsTicket getTicketByGuid(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVirtualClient/RenameTicket", ReplyAction="http://tempuri.org/IVirtualClient/RenameTicketResponse")]
        wsTicketChangeResult RenameTicket(int id, string name);
    }
}
