/*
 * Gives the program a typed client for a remote WCF service. Each public method sends its
 * arguments to the service as one request through the channel held by the System.ServiceModel
 * ClientBase, then hands the reply back to the caller unchanged. The class has no fields of its
 * own. The only shared state is the base class's channel factory and channel, which the first
 * access to Channel creates and opens. The constructors decide where that channel points, so build
 * each instance with the intended endpoint before making calls. Calls are independent: the proxy
 * adds no validation, caching, retries or ordering, and any failure comes back as an exception
 * from the channel.
 */
namespace Plugins.DalbelioVC
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwarding methods, so
    /// stepping into a call does not stop inside them unless a breakpoint is set there. Because the
    /// class implements IVirtualClient itself, callers can hold it through the interface and
    /// substitute another implementation of the same contract.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VirtualClientClient : System.ServiceModel.ClientBase<IVirtualClient>, IVirtualClient
    {

        /// <summary>
        /// Reads the client endpoint for the IVirtualClient contract from the application
        /// configuration. ClientBase throws InvalidOperationException when the configuration holds
        /// no endpoint for this contract, or more than one. In that case one of the named-endpoint
        /// constructors below is needed.
        /// </summary>
        public VirtualClientClient()
        {
        }

        /// <summary>
        /// Selects the configured client endpoint element with this name and takes both binding and
        /// address from it. A name that matches no element makes ClientBase throw
        /// InvalidOperationException at construction.
        /// </summary>
        public VirtualClientClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Keeps the named configuration's binding and behaviors but replaces its address with this
        /// string. The string is parsed as a URI, so a malformed address fails here rather than at
        /// the first service call.
        /// </summary>
        public VirtualClientClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Works like the string overload, except the address arrives as an EndpointAddress. Any
        /// identity or headers it carries are used, instead of values read from configuration.
        /// </summary>
        public VirtualClientClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Builds the client from code alone: no endpoint configuration is read, and only the given
        /// binding and address are used. A binding that does not match the service's is not
        /// detected here; the mismatch shows up as an exception on the first call.
        /// </summary>
        public VirtualClientClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Every method in the class has this shape: the Channel property yields the channel
        /// (opening it on first use), the arguments go out in one request, and the reply value is
        /// returned. A timeout arrives as TimeoutException, a service fault as FaultException, and
        /// transport trouble as CommunicationException. After a failure that faults the channel,
        /// later calls on the same instance throw until a new instance is created.
        /// </summary>
        public string getPreference(string sPreName)
        {
            // The proxy performs no null or empty check; a null sPreName reaches the channel as
            // is, and what comes back depends entirely on the service.
            return base.Channel.getPreference(sPreName);
        }
        
        /// <summary>
        /// Returns nothing. Completing without an exception only means the channel call finished;
        /// it tells the caller nothing else about what the service did with the message.
        /// </summary>
        public void SendMessage(Message oMsg)
        {
            base.Channel.SendMessage(oMsg);
        }
        
        /// <summary>
        /// Name and value both travel as text. No type conversion happens here, so numeric or
        /// boolean values must be formatted into strings by the caller before the call.
        /// </summary>
        public void EditDWPreference(string sPrefName, string sPrefValue)
        {
            base.Channel.EditDWPreference(sPrefName, sPrefValue);
        }
        
        /// <summary>
        /// iLength is not range-checked on this side. Zero or negative values are sent unchanged,
        /// and any rejection can only come back from the service as a fault.
        /// </summary>
        public void ChangePinLength(int iLength)
        {
            base.Channel.ChangePinLength(iLength);
        }
        
        public string priGet(string theString, bool bFlush)
        {
            // bFlush is passed straight through. The proxy keeps no cache of its own, so two calls
            // with the same arguments make two round trips.
            return base.Channel.priGet(theString, bFlush);
        }
        
        /// <summary>
        /// A false result and a failed call are different outcomes: false is a normal reply, while
        /// a failed call throws and never returns a value.
        /// </summary>
        public bool getSettingsFromAddIns(string sSetValue)
        {
            return base.Channel.getSettingsFromAddIns(sSetValue);
        }
        
        /// <summary>
        /// nTemplateId is typed as a string, so no numeric parsing or validation happens here;
        /// whatever text the caller supplies is what the service receives.
        /// </summary>
        public KeyPairCollection getFastpayAmounts(string nTemplateId)
        {
            return base.Channel.getFastpayAmounts(nTemplateId);
        }
        
        public KeyPairCollection getFastpayTemplates()
        {
            return base.Channel.getFastpayTemplates();
        }
        
        /// <summary>
        /// The whole collection comes back in one reply. If the reply exceeds the binding's
        /// MaxReceivedMessageSize, the call fails with a CommunicationException instead of
        /// returning a partial list.
        /// </summary>
        public LoggableEventDefinitionCollection getLoggableEventDefinitions()
        {
            return base.Channel.getLoggableEventDefinitions();
        }
        
        /// <summary>
        /// The argument is serialized into the request by value. Changes the service makes to its
        /// copy are not written back into the caller's object, because the parameter is not ref.
        /// </summary>
        public void editLoggableEventDefinition(LoggableEventDefinition oLoggableEventDefinition)
        {
            base.Channel.editLoggableEventDefinition(oLoggableEventDefinition);
        }
        
        public void incrementLoggableEventSchema()
        {
            // No arguments and no result. Each call is its own request, so invoking it twice sends
            // two requests; nothing here prevents repeats.
            base.Channel.incrementLoggableEventSchema();
        }
        
        public LoggableEventCollection getLoggableEvents()
        {
            // All of the getLoggableEvents variants below differ only in which filter values are
            // sent. The narrowing is done by the service from those arguments; this class does not
            // filter the returned collection.
            return base.Channel.getLoggableEvents();
        }
        
        public LoggableEventCollection getLoggableEventsByType(string eventType)
        {
            return base.Channel.getLoggableEventsByType(eventType);
        }
        
        public LoggableEventCollection getLoggableEventsByID(int userID)
        {
            // userID is not checked for zero or negative values before sending.
            return base.Channel.getLoggableEventsByID(userID);
        }
        
        public LoggableEventCollection getLoggableEventsByTypeAndID(string eventType, int userID)
        {
            return base.Channel.getLoggableEventsByTypeAndID(eventType, userID);
        }
        
        public LoggableEventCollection getLoggableEventsByDate(System.DateTime startDate, System.DateTime endDate)
        {
            // Both DateTime values are sent as given. The proxy performs no time zone conversion
            // and does not check that startDate precedes endDate, so a reversed range goes out
            // unchanged.
            return base.Channel.getLoggableEventsByDate(startDate, endDate);
        }
        
        public LoggableEventCollection getLoggableEventsByTypeAndDate(string eventType, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.getLoggableEventsByTypeAndDate(eventType, startDate, endDate);
        }
        
        public LoggableEventCollection getLoggableEventsByTypeIDAndDate(string eventType, int userID, System.DateTime startDate, System.DateTime endDate)
        {
            // Four positional arguments of mixed types. Because the two dates share a type,
            // swapping startDate and endDate still compiles and is sent without complaint.
            return base.Channel.getLoggableEventsByTypeIDAndDate(eventType, userID, startDate, endDate);
        }
        
        public LoggableEventCollection GetLoggableEventsByTypeSinceId(int PreviousID, string eventType, int MaxHoursAgo, int MaxEvents)
        {
            // The parameter order differs from its siblings: PreviousID comes first and eventType
            // second. MaxHoursAgo and MaxEvents are not bounded here, so zero or negative values
            // reach the service unchanged.
            return base.Channel.GetLoggableEventsByTypeSinceId(PreviousID, eventType, MaxHoursAgo, MaxEvents);
        }
        
        public LoggableEventCollection getLoggableEventsByRecordedDate(System.DateTime startDate, System.DateTime endDate)
        {
            // This is a separate service operation from getLoggableEventsByDate with the same
            // argument shape. Choosing this method chooses which operation handles the range.
            return base.Channel.getLoggableEventsByRecordedDate(startDate, endDate);
        }
        
        public LoggableEventCollection getLoggableEventsByTypeAndRecordedDate(string eventType, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.getLoggableEventsByTypeAndRecordedDate(eventType, startDate, endDate);
        }
        
        public LoggableEventCollection getLoggableEventsByTypeIDAndRecordedDate(string eventType, int userID, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.getLoggableEventsByTypeIDAndRecordedDate(eventType, userID, startDate, endDate);
        }
        
        public void editTable(Table oTable)
        {
            // Returns nothing, so the effect of the edit is not visible from this call. Reading
            // the table again requires another request.
            base.Channel.editTable(oTable);
        }
        
        public int addTable(Table oTable)
        {
            // Returns the int carried by the reply. The Table passed in is not updated with
            // anything the service assigns, since it is sent by value.
            return base.Channel.addTable(oTable);
        }
        
        public void editTableLayout(int tableID, string layoutData)
        {
            // layoutData is sent verbatim. The proxy performs no format or length check, so
            // oversized layouts are bounded only by the message size limits in effect.
            base.Channel.editTableLayout(tableID, layoutData);
        }
        
        public int getNoOfPagesForAreaSet(int iAreaSetId)
        {
            return base.Channel.getNoOfPagesForAreaSet(iAreaSetId);
        }
        
        public string getTableNextLocation(int iTotalPages, int iTableAreaID)
        {
            // Both ints go out unvalidated. The string reply is returned without parsing, so a
            // caller expecting structured content has to parse it itself.
            return base.Channel.getTableNextLocation(iTotalPages, iTableAreaID);
        }
        
        public string getTableLocationXmlByCoords(int xIteration, int yIteration, int thePage)
        {
            // The reply is returned as a plain string. It is not parsed as XML here, so malformed
            // text reaches the caller without an error from this class.
            return base.Channel.getTableLocationXmlByCoords(xIteration, yIteration, thePage);
        }
        
        public PreferenceCollection getAllPrefsCollection()
        {
            // The returned collection is a fresh object built from the reply. Modifying it changes
            // nothing on the service.
            return base.Channel.getAllPrefsCollection();
        }
        
        public TicketStatusCollection GetAllTicketStatus()
        {
            return base.Channel.GetAllTicketStatus();
        }
        
        public int AddTicketStatus(string s_Status, bool b_Active)
        {
            // b_Active and s_Status are sent as given. An empty status string is not rejected on
            // this side.
            return base.Channel.AddTicketStatus(s_Status, b_Active);
        }
        
        public int EditTicketStatus(int i_StatusID, string s_Status, bool b_Active)
        {
            // Three positional arguments. The int reply is returned without interpretation.
            return base.Channel.EditTicketStatus(i_StatusID, s_Status, b_Active);
        }
        
        public CashDrawerTransactionCollection getDrawerRemovals(System.DateTime sDate, System.DateTime eDate)
        {
            // The range goes out exactly as provided; there is no local check that sDate is not
            // after eDate.
            return base.Channel.getDrawerRemovals(sDate, eDate);
        }
        
        public int EditCashDrawerTransaction(CashDrawerTransaction cdt)
        {
            // The transaction object is serialized into the request by value, and the int reply is
            // handed back unchanged.
            return base.Channel.EditCashDrawerTransaction(cdt);
        }
        
        public int AddCoverToTicket(int ticketId, int ordinal)
        {
            // ordinal is sent without range checking. Duplicate ordinals for the same ticket are
            // not detected here.
            return base.Channel.AddCoverToTicket(ticketId, ordinal);
        }
        
        public bool RemoveCoverFromTicket(int coverID)
        {
            return base.Channel.RemoveCoverFromTicket(coverID);
        }
        
        public int VoidTicketItem(int ticketID, int TicketItemID, int UserID, int ReasonID)
        {
            // All four parameters are ints, so passing them in the wrong order still compiles and
            // is sent silently. The order must be ticket, item, user, then reason.
            return base.Channel.VoidTicketItem(ticketID, TicketItemID, UserID, ReasonID);
        }
        
        public void LinkUnLinkDataObjects(int id, DataObject dwObject, System.Collections.Generic.Dictionary<string, string[]> dictionary)
        {
            // The dictionary and each of its string arrays are serialized into the request when
            // the call is made. Changing the dictionary afterwards has no effect on what was sent,
            // and the call does not modify it.
            base.Channel.LinkUnLinkDataObjects(id, dwObject, dictionary);
        }

        public wsDwProperty[] getCustomAttrOfDalbelioObjCollection(string sTypeName)
        {
            return base.Channel.getCustomAttrOfDalbelioObjCollection(sTypeName);
        }
        
        public wsDwProperty[] getCustomAttrOfPreferenceCollection(string sTypeName, DwPropertySubcategoryEnum subCategory)
        {
            // The enum value is sent as given. The proxy does not check that it is a defined
            // member of DwPropertySubcategoryEnum.
            return base.Channel.getCustomAttrOfPreferenceCollection(sTypeName, subCategory);
        }
        
        public wsDwPropertySubcategory[] GetAllPrefsSubcategory()
        {
            return base.Channel.GetAllPrefsSubcategory();
        }

        public wsPrefs getwsPrefs()
        {
            // Returns the deserialized reply object. No copy is kept in this class, so repeated
            // calls fetch it again.
            return base.Channel.getwsPrefs();
        }

        public DwPropertyBaseCollection getCustomAttrOfDalbelioObjectCollection(string sTypeName)
        {
            return base.Channel.getCustomAttrOfDalbelioObjectCollection(sTypeName);
        }

        public DwPropertyBaseCollection getCustomAttrOfDalbelioObject(DataObject obj)
        {
            return base.Channel.getCustomAttrOfDalbelioObject(obj);
        }
        
        public DwPropertyBaseCollection getCustomAttrOfDalbelioPreference(DwPropertyCategoryEnum category)
        {
            // category is passed through unchecked, and the collection is built from the reply.
            return base.Channel.getCustomAttrOfDalbelioPreference(category);
        }

        public DwProperty Test()
        {
            return base.Channel.Test();
        }
        
        public wsPrintJob[] GetAllPrintJobs()
        {
            // Each array returned by the print job methods is a snapshot taken when the reply was
            // built. Jobs added or handled afterwards are not reflected until the caller asks
            // again.
            return base.Channel.GetAllPrintJobs();
        }
        
        public wsPrintJob[] GetAvailableJobsforAllQueues()
        {
            return base.Channel.GetAvailableJobsforAllQueues();
        }
        
        public wsPrintJob[] GetAvailableJobsinQueue(string QueueName)
        {
            return base.Channel.GetAvailableJobsinQueue(QueueName);
        }
        
        public bool RequestHandlePrintJob(int jobID)
        {
            // No state in this class links RequestHandlePrintJob and NotifyPrintJobHandled. The
            // proxy does not remember which jobs were requested, so the caller must keep jobID
            // between the two calls.
            return base.Channel.RequestHandlePrintJob(jobID);
        }
        
        public void NotifyPrintJobHandled(int jobID)
        {
            base.Channel.NotifyPrintJobHandled(jobID);
        }
        
        public FinancialTenderType[] GetFinancialTenderTypeList()
        {
            // Returns an array built from the reply; no list of tender types is kept here.
            return base.Channel.GetFinancialTenderTypeList();
        }
        
        public System.DateTime StartOfDay(System.DateTime targetDate, bool IgnoreTimeofDay)
        {
            // The computation happens remotely. Each call costs a full round trip, so calling
            // StartOfDay or EndOfDay inside a loop sends one request per iteration.
            return base.Channel.StartOfDay(targetDate, IgnoreTimeofDay);
        }
        
        public System.DateTime EndOfDay(System.DateTime targetDate, bool IgnoreTimeofDay)
        {
            return base.Channel.EndOfDay(targetDate, IgnoreTimeofDay);
        }
        
        public dw_export_financial_gross_salesResult[] GetFinancialGrossSales(System.DateTime start, System.DateTime finish)
        {
            // Each financial export method below sends one start and finish pair and returns a
            // whole array in a single reply. Wide ranges risk exceeding the binding's received
            // message size limit, which fails the call rather than truncating the result.
            return base.Channel.GetFinancialGrossSales(start, finish);
        }
        
        public dw_export_financial_taxesResult[] GetFinancialTaxes(System.DateTime start, System.DateTime finish)
        {
            return base.Channel.GetFinancialTaxes(start, finish);
        }
        
        public dw_export_financial_discountsResult[] GetFinancialDiscounts(System.DateTime start, System.DateTime finish)
        {
            return base.Channel.GetFinancialDiscounts(start, finish);
        }
        
        public dw_export_auto_gratuitiesResult[] GetFinancialAutoGratuities(System.DateTime start, System.DateTime finish)
        {
            return base.Channel.GetFinancialAutoGratuities(start, finish);
        }
        
        public dw_export_financial_transactionsResult[] GetFinancialTransactions(System.DateTime start, System.DateTime finish)
        {
            return base.Channel.GetFinancialTransactions(start, finish);
        }
        
        public void DeleteExtendedDataforObject(System.Guid appKey, System.Guid objectKey)
        {
            // Both Guids are sent as given; nothing here checks that they are distinct or refer to
            // an existing object.
            base.Channel.DeleteExtendedDataforObject(appKey, objectKey);
        }
        
        public void DeleteExtendedDataforObjectwithSubkey(System.Guid appKey, System.Guid objectKey, string subKey)
        {
            base.Channel.DeleteExtendedDataforObjectwithSubkey(appKey, objectKey, subKey);
        }
        
        public void DeleteExtendedDataforApp(System.Guid appKey)
        {
            // Only appKey is sent. The scope of what the service removes is decided remotely, not
            // by this proxy.
            base.Channel.DeleteExtendedDataforApp(appKey);
        }
        
        public ExtendedData[] GetExtendedDataforApp(System.Guid appKey)
        {
            return base.Channel.GetExtendedDataforApp(appKey);
        }
        
        public ExtendedData[] GetExtendedDataforObject(System.Guid appKey, System.Guid objectKey)
        {
            return base.Channel.GetExtendedDataforObject(appKey, objectKey);
        }
        
        public ExtendedData GetExtendedDataforObjectwithSubkey(System.Guid appKey, System.Guid objectKey, string subKey)
        {
            // Returns a single object rather than an array. The proxy adds no not-found handling
            // of its own; it returns whatever the reply deserializes to.
            return base.Channel.GetExtendedDataforObjectwithSubkey(appKey, objectKey, subKey);
        }
        
        public void StoreExtendedData(System.Guid appKey, ExtendedData data)
        {
            // data is serialized by value. The caller's ExtendedData object is not changed by the
            // call.
            base.Channel.StoreExtendedData(appKey, data);
        }
        
        public void StoreExtendedDataBytes(System.Guid appKey, System.Guid objectKey, string subKey, byte[] data)
        {
            // The whole byte array goes into one request, so its size counts against the message
            // size limits in effect. A 2 MB array makes the request message larger than 2 MB.
            base.Channel.StoreExtendedDataBytes(appKey, objectKey, subKey, data);
        }
        
        public void StoreExtendedDataString(System.Guid appKey, System.Guid objectKey, string subKey, string data)
        {
            base.Channel.StoreExtendedDataString(appKey, objectKey, subKey, data);
        }
        
        public void StoreExtendedDataXML(System.Guid appKey, System.Guid objectKey, string subKey, System.Xml.Linq.XElement data)
        {
            // The XElement is serialized into the request. The caller keeps its own element, and
            // later edits to it do not affect what was already sent.
            base.Channel.StoreExtendedDataXML(appKey, objectKey, subKey, data);
        }
        
        public RestaurantStatusUpdate GetRestaurantStatus()
        {
            return base.Channel.GetRestaurantStatus();
        }
        
        public int getMinTicketId()
        {
            // getMinTicketId and getMaxTicketId are two separate requests and are not read
            // atomically. Tickets created between the two calls can make the pair describe
            // different moments.
            return base.Channel.getMinTicketId();
        }
        
        public int getMaxTicketId()
        {
            return base.Channel.getMaxTicketId();
        }
        
        public int[] getCashDrawerTransactionIds(int startId)
        {
            // startId is sent unchanged. Whether the returned ids include startId itself is
            // decided by the service, not by this class.
            return base.Channel.getCashDrawerTransactionIds(startId);
        }
        
        public CashDrawerTransactionDocument getCashDrawerTransaction(int TransId)
        {
            // One request per id. Walking the ids returned by getCashDrawerTransactionIds through
            // this method costs one round trip for each id.
            return base.Channel.getCashDrawerTransaction(TransId);
        }
        
        public CashDrawerTransactionDocument getCashOverShortTransaction(int Id)
        {
            return base.Channel.getCashOverShortTransaction(Id);
        }
        
        public TicketItemVoidDocument[] getVoidedTicketItemsWithReason(int ticketId)
        {
            return base.Channel.getVoidedTicketItemsWithReason(ticketId);
        }
        
        public TicketDocument getTicketDocument(int Id)
        {
            return base.Channel.getTicketDocument(Id);
        }
        
        public TicketReopenLog[] getReopenedTickets(int lastReopenId)
        {
            // lastReopenId is forwarded as is. The proxy keeps no record of the last id seen, so
            // the caller carries it from one call to the next.
            return base.Channel.getReopenedTickets(lastReopenId);
        }
        
        public TicketReopenLog getMaxReopenLog()
        {
            return base.Channel.getMaxReopenLog();
        }
        
        public int[] getCreditReturnTransactionIds(int startId)
        {
            return base.Channel.getCreditReturnTransactionIds(startId);
        }
        
        public TransactionDocument getCreditReturnTransaction(int TransId)
        {
            return base.Channel.getCreditReturnTransaction(TransId);
        }
        
        public wsReport[] GetFlexReports(string sReportPath, int iUserId)
        {
            // sReportPath and iUserId are forwarded without validation, and the array is built
            // from the reply.
            return base.Channel.GetFlexReports(sReportPath, iUserId);
        }
        
        public string GetDSforFlexReport(string sReportName, ParameterValue[] parameterValues)
        {
            // The parameter array is serialized in order. Null elements are not filtered out here.
            return base.Channel.GetDSforFlexReport(sReportName, parameterValues);
        }
        
        public wsReport[] GetAllReports(string sReportPath, int iUserId)
        {
            return base.Channel.GetAllReports(sReportPath, iUserId);
        }
        
        public wsReport GetSingleReport(string sFullReportName)
        {
            return base.Channel.GetSingleReport(sFullReportName);
        }
        
        public string GetHTMLFromFile(string sReportName, ParameterValue[] CParameterValue)
        {
            // This overload takes ParameterValue[], while the GetReport* methods below take
            // ParameterValueCollection. The two shapes are not converted into each other in this
            // class.
            return base.Channel.GetHTMLFromFile(sReportName, CParameterValue);
        }
        
        public string GetReportHtml(string sReportName, ParameterValueCollection CParameterValue)
        {
            return base.Channel.GetReportHtml(sReportName, CParameterValue);
        }
        
        public string GetReportXlsx(string sReportName, ParameterValueCollection CParameterValue)
        {
            // The reply type is string for every format, including the spreadsheet and PDF
            // variants. The caller receives text, not bytes, and must decode it into the actual
            // file content itself.
            return base.Channel.GetReportXlsx(sReportName, CParameterValue);
        }
        
        public string GetReportCSV(string sReportName, ParameterValueCollection CParameterValue)
        {
            return base.Channel.GetReportCSV(sReportName, CParameterValue);
        }
        
        public string GetReportPDF(string sReportName, ParameterValueCollection CParameterValue)
        {
            return base.Channel.GetReportPDF(sReportName, CParameterValue);
        }
        
        public string GetReportRTF(string sReportName, ParameterValueCollection CParameterValue)
        {
            return base.Channel.GetReportRTF(sReportName, CParameterValue);
        }
        
        public int AddDiscountSet(string sDiscountSetName)
        {
            // Returns the int reply. sDiscountSetName is not checked for empty or duplicate names
            // on this side.
            return base.Channel.AddDiscountSet(sDiscountSetName);
        }
        
        public void EditDiscountSet(int iDiscountSetID, string sDiscountSetName)
        {
            base.Channel.EditDiscountSet(iDiscountSetID, sDiscountSetName);
        }
        
        public SimpleScreenCategorySet[] GetAllLookUp()
        {
            return base.Channel.GetAllLookUp();
        }
        
        public int AddTenderType(TenderType oTenderType, string sActionType)
        {
            return base.Channel.AddTenderType(oTenderType, sActionType);
        }
        
        public string GetRestaurantName()
        {
            return base.Channel.GetRestaurantName();
        }
        
        public string GetDSForReport(string sReportName, ParameterValue[] parameterValues)
        {
            return base.Channel.GetDSForReport(sReportName, parameterValues);
        }
        
        public int addFavoriteReport(FavoriteReport FavRpt)
        {
            return base.Channel.addFavoriteReport(FavRpt);
        }
        
        public void DeleteDiscountSet(int iDiscountSetId)
        {
            // Returns nothing, so removal cannot be confirmed from this call alone. A failed
            // request throws instead.
            base.Channel.DeleteDiscountSet(iDiscountSetId);
        }
        
        public void DeleteSectionSet(int iSectionId)
        {
            base.Channel.DeleteSectionSet(iSectionId);
        }
        
        public void DeleteCategorySet(int iCategoryId)
        {
            base.Channel.DeleteCategorySet(iCategoryId);
        }
        
        public int deleteFavoriteReport(int userID, string reportName, string reportType)
        {
            // Unlike the Delete* methods above, this one returns an int from the reply, which is
            // passed back without interpretation.
            return base.Channel.deleteFavoriteReport(userID, reportName, reportType);
        }
        
        public int GetRevCenter(int iSectionID, int iJobID)
        {
            // Both ids are forwarded unchanged, and the int reply is returned as is.
            return base.Channel.GetRevCenter(iSectionID, iJobID);
        }
        
        public User[] GetActiveUsers(string dtStart, string dtEnd)
        {
            // The dates travel as strings. The proxy neither parses nor formats them, so the
            // caller controls the format and culture, and a malformed value is only rejected, if
            // at all, by the service.
            return base.Channel.GetActiveUsers(dtStart, dtEnd);
        }
        
        public string GetDailyReport(System.DateTime dtStart, System.DateTime dtEnd, int iPrinterWidth, int revCenterId)
        {
            // iPrinterWidth is sent unchecked. Zero or negative widths are not rejected on this
            // side, and the report text comes back as a single string.
            return base.Channel.GetDailyReport(dtStart, dtEnd, iPrinterWidth, revCenterId);
        }
        
        public string GetUsersDailyReport(System.DateTime original_st_date, System.DateTime original_end_date, int printerWidth, int userId)
        {
            return base.Channel.GetUsersDailyReport(original_st_date, original_end_date, printerWidth, userId);
        }
        
        public UserCollection GetAllUsers()
        {
            // GetAllUsers and GetJobedUsers are distinct operations. Each returns its own
            // collection built from its reply.
            return base.Channel.GetAllUsers();
        }
        
        public UserCollection GetJobedUsers()
        {
            return base.Channel.GetJobedUsers();
        }
        
        public SecurityTemplate[] GetSecurityTemplate()
        {
            return base.Channel.GetSecurityTemplate();
        }
        
        public SecurityTemplate getPinApplicableFunctions()
        {
            return base.Channel.getPinApplicableFunctions();
        }
        
        public void saveSecurityTemplateSettings(SecurityTemplate template)
        {
            // The template is sent by value, and the call returns nothing. Anything the service
            // changes on its copy is not visible to the caller.
            base.Channel.saveSecurityTemplateSettings(template);
        }
        
        public void UnlinkJobsFromUser(int iUserID)
        {
            // Each of the Unlink and Link methods is an independent request. Calling
            // UnlinkJobsFromUser and then LinkJobToUser is not transactional in this class, so a
            // failure between them leaves whatever the service already applied.
            base.Channel.UnlinkJobsFromUser(iUserID);
        }
        
        public void LinkJobToUser(int iUserID, int iJobID, decimal cPayRate, decimal cOTPayRate)
        {
            // Both pay rates are decimals, so values such as 12.75 are sent exactly, with no
            // rounding in this class.
            base.Channel.LinkJobToUser(iUserID, iJobID, cPayRate, cOTPayRate);
        }
        
        public string getDrawersDailyReport(System.DateTime startDate, System.DateTime endDate, int width)
        {
            // The width parameter is forwarded unchanged, and the report is returned as one
            // string.
            return base.Channel.getDrawersDailyReport(startDate, endDate, width);
        }
        
        public JobCollection getJobsForUser(int iUserID)
        {
            return base.Channel.getJobsForUser(iUserID);
        }
        
        public Security getSecuritySettingsForUser(int iUserID)
        {
            return base.Channel.getSecuritySettingsForUser(iUserID);
        }
        
        public string getGetDisplayNameOfSecurity(string sXmlName)
        {
            return base.Channel.getGetDisplayNameOfSecurity(sXmlName);
        }
        
        public void LinkSecSettingToUser(int iUserID, string sXmlName, int iValue)
        {
            // iValue is sent as a plain int. The proxy does not check it against any allowed set
            // for sXmlName.
            base.Channel.LinkSecSettingToUser(iUserID, sXmlName, iValue);
        }
        
        public void UnlinkSecSettingFromUser(int iUserID)
        {
            base.Channel.UnlinkSecSettingFromUser(iUserID);
        }
        
        public int EditUser(User oUser)
        {
            // The user object is serialized by value. The int returned is the only information
            // that flows back from the edit.
            return base.Channel.EditUser(oUser);
        }
        
        public int AddUser(User oUser)
        {
            return base.Channel.AddUser(oUser);
        }
        
        public Discount[] GetAllDiscountList()
        {
            return base.Channel.GetAllDiscountList();
        }
        
        public Discount[] GetDiscountSetContents(int iDiscountSetID)
        {
            return base.Channel.GetDiscountSetContents(iDiscountSetID);
        }
        
        public void clearDiscountSet(int iDiscountSetID)
        {
            // clearDiscountSet and the following addDiscountToDiscountSet calls are separate
            // requests. Rebuilding a set with N discounts costs one clear plus N add round trips,
            // and the rebuild is not atomic.
            base.Channel.clearDiscountSet(iDiscountSetID);
        }
        
        public void addDiscountToDiscountSet(int lSetID, int lDiscountID, int lOrd)
        {
            base.Channel.addDiscountToDiscountSet(lSetID, lDiscountID, lOrd);
        }
        
        public void ReorderJob(int iJobID, int iOrdinal)
        {
            // iOrdinal is not range-checked, and collisions with other jobs' ordinals are not
            // detected here.
            base.Channel.ReorderJob(iJobID, iOrdinal);
        }
        
        public void UnlinkAllPrintersFromJob(int iJobID)
        {
            base.Channel.UnlinkAllPrintersFromJob(iJobID);
        }
        
        public void LinkPrinterToJob(int iJobID, int iPrinterID)
        {
            base.Channel.LinkPrinterToJob(iJobID, iPrinterID);
        }
        
        public PrintQueueSettings[] GetPrintersForJob(int iJobID)
        {
            return base.Channel.GetPrintersForJob(iJobID);
        }
        
        public VoidReason[] GetAllReasons()
        {
            return base.Channel.GetAllReasons();
        }
        
        public int AddVoidReason()
        {
            // Takes no arguments. The service alone decides what is created, and the int reply is
            // returned unchanged.
            return base.Channel.AddVoidReason();
        }
        
        public int EditVoidReason(VoidReason oVoidReason)
        {
            return base.Channel.EditVoidReason(oVoidReason);
        }
        
        public int AddJob(string sJobName)
        {
            return base.Channel.AddJob(sJobName);
        }
        
        public void EditJob(Job oJob)
        {
            base.Channel.EditJob(oJob);
        }

        public MenuItem[] GetFreshSheet(bool bValue)
        {
            // bValue is forwarded as is, and the array is built from the reply.
            return base.Channel.GetFreshSheet(bValue);
        }
        
        public void ClearFreshSheet()
        {
            base.Channel.ClearFreshSheet();
        }
        
        public void setFreshItemQty(int iMenuItemID, double dQty, int iThreshold)
        {
            // dQty is a double, so quantities such as 0.1 are binary approximations when they are
            // sent. iThreshold goes out unchecked.
            base.Channel.setFreshItemQty(iMenuItemID, dQty, iThreshold);
        }
        
        public int AddDiscount(string sDiscountName)
        {
            return base.Channel.AddDiscount(sDiscountName);
        }
        
        public void EditDiscount(Discount oDiscount)
        {
            base.Channel.EditDiscount(oDiscount);
        }
        
        public void UnlinkAllItemsFromDiscount(int iDiscountID)
        {
            // The unlink-all methods for discounts, printers and choices are single requests. A
            // later link call is a separate request, and nothing here ties the two together.
            base.Channel.UnlinkAllItemsFromDiscount(iDiscountID);
        }
        
        public void UnlinkAllPriceGroupsFromDiscount(int iDiscountID)
        {
            base.Channel.UnlinkAllPriceGroupsFromDiscount(iDiscountID);
        }
        
        public void LinkItemToDiscount(int iDiscountID, int iMenuItemID)
        {
            base.Channel.LinkItemToDiscount(iDiscountID, iMenuItemID);
        }
        
        public void LinkPriceGroupToDiscount(int iDiscountID, int iPriceGroupID)
        {
            base.Channel.LinkPriceGroupToDiscount(iDiscountID, iPriceGroupID);
        }
        
        public MenuItemCollection GetItemsForDiscount(int iDiscountID)
        {
            // The collection returned is a fresh object, independent of any earlier result for the
            // same id.
            return base.Channel.GetItemsForDiscount(iDiscountID);
        }

        public ItemGroupCollection GetPGForDiscount(int iDiscountID)
        {
            return base.Channel.GetPGForDiscount(iDiscountID);
        }
        
        public void UnlinkAllChoicesFromPrinter(int iPrinterID)
        {
            base.Channel.UnlinkAllChoicesFromPrinter(iPrinterID);
        }
        
        public void UnlinkAllItemsFromPrinter(int iPrinterID)
        {
            base.Channel.UnlinkAllItemsFromPrinter(iPrinterID);
        }
        
        public void UnlinkAllJobsFromPrinter(int iPrinterID)
        {
            base.Channel.UnlinkAllJobsFromPrinter(iPrinterID);
        }
        
        public void LinkChoiceToPrinter(int iChoiceID, int iPrinterID)
        {
            base.Channel.LinkChoiceToPrinter(iChoiceID, iPrinterID);
        }
        
        public void LinkJobToPrinter(int iJobID, int iPrinterID)
        {
            base.Channel.LinkJobToPrinter(iJobID, iPrinterID);
        }
        
        public ChoiceCollection GetChoicesForPrinter(int iPrinterID)
        {
            return base.Channel.GetChoicesForPrinter(iPrinterID);
        }
        
        public MenuItemCollection GetItemsForPrinter(int iPrinterID)
        {
            return base.Channel.GetItemsForPrinter(iPrinterID);
        }
        
        public JobCollection GetJobsForPrinter(int iPrinterID)
        {
            return base.Channel.GetJobsForPrinter(iPrinterID);
        }

        public int AddPrinter(string sPrinterName, bool bActive)
        {
            // sPrinterName and bActive are sent as given, and the int reply is returned.
            return base.Channel.AddPrinter(sPrinterName, bActive);
        }
        
        public void EditPrinter(PrintQueueSettings oPrintQueueSettings)
        {
            base.Channel.EditPrinter(oPrintQueueSettings);
        }
        
        public ShiftCollection GetWorkShifts(System.DateTime dt_start, int userId)
        {
            // dt_start is sent without time zone conversion, and userId is forwarded unchecked.
            return base.Channel.GetWorkShifts(dt_start, userId);
        }
        
        public void DeleteWorkShift(int shiftId, int lUserID)
        {
            base.Channel.DeleteWorkShift(shiftId, lUserID);
        }
        
        public decimal getShiftSales(int shiftId)
        {
            // The decimal reply is returned exactly as deserialized, with no rounding here.
            return base.Channel.getShiftSales(shiftId);
        }

        public void EditWorkShift(Shift oShift)
        {
            base.Channel.EditWorkShift(oShift);
        }
        
        public int AddWorkShift(Shift oShift)
        {
            return base.Channel.AddWorkShift(oShift);
        }
        
        public MessageCollection GetAllMessages(System.DateTime dt_start, System.DateTime dt_end)
        {
            // The date range is not validated locally; a reversed range is sent as is.
            return base.Channel.GetAllMessages(dt_start, dt_end);
        }
        
        public void MessageRead(int iMsgID)
        {
            base.Channel.MessageRead(iMsgID);
        }
        
        public void MessageUnreadForAll(int iMsgID)
        {
            base.Channel.MessageUnreadForAll(iMsgID);
        }
        
        public void MessageDeleteForAll(int iMsgID)
        {
            // The message actions below differ only in which operation receives iMsgID. The proxy
            // keeps no read or deleted state of its own.
            base.Channel.MessageDeleteForAll(iMsgID);
        }
        
        public void ReadMsgAndKeep(int iMsgID)
        {
            base.Channel.ReadMsgAndKeep(iMsgID);
        }
        
        public void DeleteMessage(int iMsgID)
        {
            base.Channel.DeleteMessage(iMsgID);
        }
        
        public void LinkCategoryToRCandItemGpandMenuItem(string sCatID, string[] ListRC, string[] ListItemGp, string[] ListMenuItem)
        {
            // The three string arrays are serialized in order. Empty arrays are sent as empty, and
            // null arrays reach the channel as null.
            base.Channel.LinkCategoryToRCandItemGpandMenuItem(sCatID, ListRC, ListItemGp, ListMenuItem);
        }
        
        public void UnlinkAllChoicesFromCategory(int iCCatID)
        {
            base.Channel.UnlinkAllChoicesFromCategory(iCCatID);
        }
        
        public void AddChoiceToChoiceCategory(int iChoiceID, int iCChoiceID, int iOrdinal)
        {
            // iOrdinal is forwarded unchecked. Repeating the call with the same ids sends the same
            // request again, and duplicate detection is up to the service.
            base.Channel.AddChoiceToChoiceCategory(iChoiceID, iCChoiceID, iOrdinal);
        }
        
        public void UnlinkAllItemsFromChoiceCategory(int iCCatID)
        {
            base.Channel.UnlinkAllItemsFromChoiceCategory(iCCatID);
        }
        
        public void LinkItemToChoiceCategory(int iMenuItemID, int iCCatID)
        {
            base.Channel.LinkItemToChoiceCategory(iMenuItemID, iCCatID);
        }
        
        public void ClearChoiceCategory(int iCCatID)
        {
            base.Channel.ClearChoiceCategory(iCCatID);
        }
        
        public void EditChoiceCategory(ChoiceCategory oChoiceCategory)
        {
            base.Channel.EditChoiceCategory(oChoiceCategory);
        }
        
        public void SetChoiceCategoryDefault(ChoiceCategory oChoiceCategory, int iCCatId)
        {
            // The category object and iCCatId are both sent. The proxy does not check that they
            // refer to the same category.
            base.Channel.SetChoiceCategoryDefault(oChoiceCategory, iCCatId);
        }
        
        public void GetChoiceCategoryDefault(ChoiceCategory oChoiceCategory)
        {
            base.Channel.GetChoiceCategoryDefault(oChoiceCategory);
        }
        
        public wsEditResponse ValidateResponse(DataObject dwObject)
        {
            // Returns the wsEditResponse deserialized from the reply. dwObject itself is sent by
            // value and is not updated.
            return base.Channel.ValidateResponse(dwObject);
        }
        
        public void UnlinkAllPrintersFromChoice(int iChoiceID)
        {
            base.Channel.UnlinkAllPrintersFromChoice(iChoiceID);
        }
        
        public void LinkPrinterToChoice(int iChoiceID, int iPrinterID)
        {
            base.Channel.LinkPrinterToChoice(iChoiceID, iPrinterID);
        }
        
        public void LinkSubChoiceCategoryToChoice(int iChoiceID, int iPrinterID)
        {
            base.Channel.LinkSubChoiceCategoryToChoice(iChoiceID, iPrinterID);
        }
        
        public void UnlinkAllSubChoiceCategoryFromChoice(int iChoiceID)
        {
            base.Channel.UnlinkAllSubChoiceCategoryFromChoice(iChoiceID);
        }
        
        public void UnlinkAllChoiceCategoryFromChoice(int iChoiceID)
        {
            base.Channel.UnlinkAllChoiceCategoryFromChoice(iChoiceID);
        }
        
        public void LinkChoiceCategoryToChoice(int iChoiceID, int iPrinterID, int iOrdinal)
        {
            // Three ints in a fixed positional order, none validated on this side.
            base.Channel.LinkChoiceCategoryToChoice(iChoiceID, iPrinterID, iOrdinal);
        }
        
        public void EditItemGroup(ItemGroup oItemGroup)
        {
            base.Channel.EditItemGroup(oItemGroup);
        }
        
        public void EditChoice(Choice oChoice)
        {
            base.Channel.EditChoice(oChoice);
        }
        
        public void UnlinkAllTaxesFromRevClass(int iRevClassID)
        {
            base.Channel.UnlinkAllTaxesFromRevClass(iRevClassID);
        }
        
        public void LinkTaxToRevClass(int iTaxID, int iRevClassID)
        {
            // Both ids are ints, so swapping iTaxID and iRevClassID compiles and sends the wrong
            // pairing without any error from this class.
            base.Channel.LinkTaxToRevClass(iTaxID, iRevClassID);
        }
        
        public void UnlinkMenuItemsFromTax(int iTaxID)
        {
            base.Channel.UnlinkMenuItemsFromTax(iTaxID);
        }
        
        public void UnlinkAllRevClassFromTax(int iTaxID)
        {
            base.Channel.UnlinkAllRevClassFromTax(iTaxID);
        }
        
        public void LinkTaxToMenuItem(int iTaxID, int iItemID)
        {
            base.Channel.LinkTaxToMenuItem(iTaxID, iItemID);
        }
        
        public void LinkTaxToSection(int iTaxID, int iSectionID)
        {
            base.Channel.LinkTaxToSection(iTaxID, iSectionID);
        }
        
        public void UnlinkSectionsFromTax(int iTaxID)
        {
            base.Channel.UnlinkSectionsFromTax(iTaxID);
        }
        
        public void EditRevenueClass(RevenueClass oRevenueClass)
        {
            base.Channel.EditRevenueClass(oRevenueClass);
        }
        
        public void EditTax(Tax oTax)
        {
            // The Tax object is serialized by value, and the call returns nothing to confirm the
            // edit.
            base.Channel.EditTax(oTax);
        }
        
        public void UnlinkPrintersFromItem(int iItemID)
        {
            base.Channel.UnlinkPrintersFromItem(iItemID);
        }
        
        public SimpleScreenCategorySet[] getScreenCatSets()
        {
            // Each call fetches a new array from the service; results are not kept between calls.
            return base.Channel.getScreenCatSets();
        }
        
        public JobCollection GetAllJobs()
        {
            return base.Channel.GetAllJobs();
        }
        
        public JobCollection GetAllJobsInCatSet(int SCID)
        {
            return base.Channel.GetAllJobsInCatSet(SCID);
        }
        
        public void AddScreenCatSet(string sCatName)
        {
            // Returns nothing, unlike AddScreenCategory, which returns an int. A caller needing
            // the new entry must query for it separately.
            base.Channel.AddScreenCatSet(sCatName);
        }
        
        public void EditScreenCatSet(int iScreenCatSetID, string sCatName)
        {
            base.Channel.EditScreenCatSet(iScreenCatSetID, sCatName);
        }
        
        public void ClearScreenCatSet(int iScreenCatSetID)
        {
            base.Channel.ClearScreenCatSet(iScreenCatSetID);
        }
        
        public void AddCategoryToCategorySet(int iScreenCatSetID, int iCategoryID, int iOrdinal)
        {
            base.Channel.AddCategoryToCategorySet(iScreenCatSetID, iCategoryID, iOrdinal);
        }
        
        public void EnsureUniqueOrdinalForCategorySet()
        {
            // Takes no arguments. Whatever ordinal adjustment it triggers happens entirely on the
            // service side.
            base.Channel.EnsureUniqueOrdinalForCategorySet();
        }
        
        public void UnmapJobsForCategorySet(int iScreenCatSetID)
        {
            base.Channel.UnmapJobsForCategorySet(iScreenCatSetID);
        }
        
        public void AddJobToCategorySet(int iScreenCatSetID, int iJobID)
        {
            // iScreenCatSetID and iJobID are forwarded as given. Repeated calls send repeated
            // requests.
            base.Channel.AddJobToCategorySet(iScreenCatSetID, iJobID);
        }
        
        public CourseGroup[] GetCourseGroupsForCourse(int iCourseID)
        {
            return base.Channel.GetCourseGroupsForCourse(iCourseID);
        }
        
        public ItemGroup[] GetItemGroupsForCourse(int iCourseID)
        {
            return base.Channel.GetItemGroupsForCourse(iCourseID);
        }
        
        public Course[] GetAllCourses()
        {
            // The array is built from the reply, so an empty reply yields whatever the
            // deserializer produces for it rather than a value chosen here.
            return base.Channel.GetAllCourses();
        }
        
        public void UnlinkCourseGroupFromCourse(int iCourseID)
        {
            base.Channel.UnlinkCourseGroupFromCourse(iCourseID);
        }
        
        public void LinkCourseToCourseGroup(int iCourseID, int iCourseGroupID)
        {
            base.Channel.LinkCourseToCourseGroup(iCourseID, iCourseGroupID);
        }
        
        public void UnlinkItemGroupFromCourse(int iCourseID)
        {
            base.Channel.UnlinkItemGroupFromCourse(iCourseID);
        }
        
        public void LinkItemGroupToCourse(int iCourseID, int iItemGroupID)
        {
            base.Channel.LinkItemGroupToCourse(iCourseID, iItemGroupID);
        }
        
        public int AddCourse(string sCourseName)
        {
            // sCourseName is not checked for null or emptiness, and the int reply is returned as
            // is.
            return base.Channel.AddCourse(sCourseName);
        }
        
        public void EditCourse(Course oCourse)
        {
            base.Channel.EditCourse(oCourse);
        }
        
        public int AddCourseGroup(string sCourseGroupName)
        {
            return base.Channel.AddCourseGroup(sCourseGroupName);
        }
        
        public void EditCourseGroup(CourseGroup oCourse)
        {
            base.Channel.EditCourseGroup(oCourse);
        }
        
        public CourseGroup[] GetAllCourseGroups()
        {
            return base.Channel.GetAllCourseGroups();
        }
        
        public Course[] GetCoursesInCourseGroup(int iCourseGroupID)
        {
            return base.Channel.GetCoursesInCourseGroup(iCourseGroupID);
        }
        
        public ItemGroup[] GetItemGroupsForCourseGroup(int iCourseGroupID)
        {
            return base.Channel.GetItemGroupsForCourseGroup(iCourseGroupID);
        }
        
        public void UnlinkCoursesFromCourseGroup(int iCourseGroupID)
        {
            base.Channel.UnlinkCoursesFromCourseGroup(iCourseGroupID);
        }
        
        public void UnlinkItemGroupFromCourseGroup(int iCourseGroupID)
        {
            base.Channel.UnlinkItemGroupFromCourseGroup(iCourseGroupID);
        }
        
        public void LinkItemGroupToCourseGroup(int iItemGroupID, int iCourseGroupID)
        {
            // The argument order here is item group first and course group second, the reverse of
            // LinkItemGroupToCourse above. Positional calls must follow each method's own order.
            base.Channel.LinkItemGroupToCourseGroup(iItemGroupID, iCourseGroupID);
        }
        
        public RevenueCenterCollection GetAllRevenueCenters()
        {
            return base.Channel.GetAllRevenueCenters();
        }
        
        public AreaSetCollection GetAllAreaSets()
        {
            return base.Channel.GetAllAreaSets();
        }
        
        public TableAreaList[] GetAreaSetContents(int iSetID)
        {
            // iSetID is forwarded unchanged, and the array of areas is built from the reply.
            return base.Channel.GetAreaSetContents(iSetID);
        }
        
        public int AddRevenueCenter(RevenueCenter oRevenueCenter)
        {
            // The revenue center object is sent by value. Any id the service assigns reaches the
            // caller only through the returned int.
            return base.Channel.AddRevenueCenter(oRevenueCenter);
        }
        
        public void EditRevenueCenter(RevenueCenter oRevenueCenter)
        {
            base.Channel.EditRevenueCenter(oRevenueCenter);
        }
        
        public void ReorderRevenueCenterSource(string[] orderlist)
        {
            // The array order is preserved in the request. The proxy does not check for duplicate
            // or missing entries in orderlist.
            base.Channel.ReorderRevenueCenterSource(orderlist);
        }

        public void EditTableArea(TableArea oTableArea)
        {
            base.Channel.EditTableArea(oTableArea);
        }
        public void EditTableAreaLayout(int tableAreaID, string LayoutData)
        {
            // LayoutData is sent as one string, verbatim, with no format check in this class.
            base.Channel.EditTableAreaLayout(tableAreaID, LayoutData);
        }

        public wsEditResponse EditTableAreaBackgroundByURL(int tableAreaId, string url)
        {
            // The URL is sent as text and is not fetched or validated here.
            return base.Channel.EditTableAreaBackgroundByURL(tableAreaId, url);
        }

        public wsEditResponse EditTableAreaBackgroundByBase64String(int tableAreaId, string base64String)
        {
            // The base64 text is sent without decoding or validation. Base64 is about a third
            // larger than the raw bytes, so a 300 KB image becomes about 400 KB of request text,
            // counted against message size limits.
            return base.Channel.EditTableAreaBackgroundByBase64String(tableAreaId, base64String);
        }

        public int addTableArea(TableArea oTableArea)
        {
            // The area object is sent by value, and the int reply is handed back.
            return base.Channel.addTableArea(oTableArea);
        }
        
        public void UnlinkTableAreaFromRevCenter(int iRevCenterID)
        {
            base.Channel.UnlinkTableAreaFromRevCenter(iRevCenterID);
        }
        
        public void LinkTableAreaToRevCenter(int iRevCenterID, int iAreaID)
        {
            base.Channel.LinkTableAreaToRevCenter(iRevCenterID, iAreaID);
        }
        
        public void UnlinkJobsFromRevCenter(int iRevCenterID)
        {
            base.Channel.UnlinkJobsFromRevCenter(iRevCenterID);
        }
        
        public void LinkJobToRevCenter(int iRevCenterID, int iJobID)
        {
            base.Channel.LinkJobToRevCenter(iRevCenterID, iJobID);
        }
        
        public Job[] GetJobsInAreaSet(int iAreaSetID)
        {
            return base.Channel.GetJobsInAreaSet(iAreaSetID);
        }
        
        public void UnlinkSectionsFromAreaSet(int iAreaSetID)
        {
            base.Channel.UnlinkSectionsFromAreaSet(iAreaSetID);
        }
        
        public void UnMapJobsFromAreaSet(int iAreaSetID)
        {
            base.Channel.UnMapJobsFromAreaSet(iAreaSetID);
        }
        
        public void AddAreaToAreaSet(int iTableAreaSetID, int iAreaSetID, int iOrdinal)
        {
            // Three positional ints, none validated here. iOrdinal collisions within a set are not
            // detected on this side.
            base.Channel.AddAreaToAreaSet(iTableAreaSetID, iAreaSetID, iOrdinal);
        }
        
        public void AddJobToAreaSet(int iTableAreaSetID, int iJobID)
        {
            base.Channel.AddJobToAreaSet(iTableAreaSetID, iJobID);
        }
        
        public int AddSectionSet(string sSectionSetName)
        {
            return base.Channel.AddSectionSet(sSectionSetName);
        }
        
        public void EditSectionSet(int iAreaSetID, string sSectionSetName)
        {
            base.Channel.EditSectionSet(iAreaSetID, sSectionSetName);
        }
        
        public TenderType[] GetAllTenderTypes(int iJobID)
        {
            // iJobID is forwarded as is, and the array comes from the reply.
            return base.Channel.GetAllTenderTypes(iJobID);
        }
        
        public DiscountSet[] GetAllDiscountSets()
        {
            return base.Channel.GetAllDiscountSets();
        }
        
        public JobCollection GetJobsForTenderType(int iTebderTypeID)
        {
            // The parameter name is used as it stands. The value is sent unchanged.
            return base.Channel.GetJobsForTenderType(iTebderTypeID);
        }
        
        public void UnlinkJobsFromTenderType(int iTenderTypeID)
        {
            base.Channel.UnlinkJobsFromTenderType(iTenderTypeID);
        }
        
        public void LinkJobToTenderType(int iJobID, int iTenderTypeID)
        {
            base.Channel.LinkJobToTenderType(iJobID, iTenderTypeID);
        }
        
        public Job[] GetJobsForDiscounts(int iDiscountID)
        {
            return base.Channel.GetJobsForDiscounts(iDiscountID);
        }
        
        public void UnlinkJobsFromDiscountSet(int iDiscountID)
        {
            base.Channel.UnlinkJobsFromDiscountSet(iDiscountID);
        }
        
        public void LinkJobToDiscountSet(int iDiscountID, int iJobID)
        {
            base.Channel.LinkJobToDiscountSet(iDiscountID, iJobID);
        }
        
        public wsPMSTicket[] getPMSTickets(System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, string room, string name)
        {
            // Each nullable date may be null, in which case no value is sent for it. room and name
            // are passed through without trimming or case changes.
            return base.Channel.getPMSTickets(startDate, endDate, room, name);
        }

        public wsTicketChangeResult TransferTicket(int id, int newOwner, int transferringUserId)
        {
            // Three ints in the order ticket, new owner, transferring user. Swapping them still
            // compiles and is sent silently.
            return base.Channel.TransferTicket(id, newOwner, transferringUserId);
        }

        public wsTicketChangeResult EditTicketLocation(int id, int newSectionId, int newLocationId, int editingUserId)
        {
            // Four positional ints. The result object is returned exactly as the reply carries it.
            return base.Channel.EditTicketLocation(id, newSectionId, newLocationId, editingUserId);
        }

        public TicketList GetUserTicketListForDay(int userid, System.DateTime day)
        {
            // day is sent without stripping its time of day or converting its time zone.
            return base.Channel.GetUserTicketListForDay(userid, day);
        }
        
        public string GetUserJobName(int lUserID)
        {
            return base.Channel.GetUserJobName(lUserID);
        }
        
        public string GetUserName(int lUserID)
        {
            return base.Channel.GetUserName(lUserID);
        }
        
        public UserCollection GetUsersForJob(int lJobID)
        {
            return base.Channel.GetUsersForJob(lJobID);
        }

        public TenderTypeCollection GetTenderTypes(int lJobID)
        {
            return base.Channel.GetTenderTypes(lJobID);
        }
        
        public wsUser[] GetUsers()
        {
            return base.Channel.GetUsers();
        }
        
        public wsCustomerResult[] GetAllCustomers(int noOfRecords, int pageNumber, string sortBy)
        {
            // Paging values are not checked here. For example, noOfRecords 50 and pageNumber 3 go
            // out as exactly those ints; whether pages count from zero or one, and how sortBy is
            // interpreted, are decided by the service.
            return base.Channel.GetAllCustomers(noOfRecords, pageNumber, sortBy);
        }
        
        public TableCollection GetTables(bool activeOnly)
        {
            // activeOnly is forwarded as is, and the collection is built from the reply.
            return base.Channel.GetTables(activeOnly);
        }
        
        public TableCollection getTablesByArea(int iAreaID)
        {
            return base.Channel.getTablesByArea(iAreaID);
        }
        
        public TableAreaCollection GetTableAreas(int lJobID)
        {
            return base.Channel.GetTableAreas(lJobID);
        }

        public FullMenu GetAllMenuforScreenCate(int ScreenCatSetID)
        {
            // ScreenCatSetID is sent unchanged. The full menu arrives in a single reply, subject
            // to the received message size limit.
            return base.Channel.GetAllMenuforScreenCate(ScreenCatSetID);
        }
        
        public wsMenu GetMenu()
        {
            return base.Channel.GetMenu();
        }
        
        public DOLOGetMenuResult DOLOGetMenu()
        {
            // Takes no arguments and returns the result object deserialized from the reply.
            return base.Channel.DOLOGetMenu();
        }
        
        public wsMenuItem GetMenuItem(int itemId)
        {
            return base.Channel.GetMenuItem(itemId);
        }
        
        public RestaurantInfo GetRestaurantInfo()
        {
            return base.Channel.GetRestaurantInfo();
        }
        
        public wsDatabaseConnectionInfo GetDatabaseConnectionInfo()
        {
            return base.Channel.GetDatabaseConnectionInfo();
        }
        
        public wsAddress AddCustomerAddress(int userid, wsAddress address)
        {
            // The returned address is a new object built from the reply; it is separate from the
            // instance passed in, which is not updated.
            return base.Channel.AddCustomerAddress(userid, address);
        }
        
        public int UpdateCustomer(int userID, wsPerson customer)
        {
            // userID and customer are both sent. The int reply is returned without interpretation.
            return base.Channel.UpdateCustomer(userID, customer);
        }
        
        public wsPerson GetCustomer(int userid, int customerid)
        {
            return base.Channel.GetCustomer(userid, customerid);
        }
        
        public void RemoveCustomerFromTicket(int userid, int ticketID)
        {
            // Returns nothing. Removal is not confirmed to the caller except by the absence of an
            // exception.
            base.Channel.RemoveCustomerFromTicket(userid, ticketID);
        }
        
        public wsMembershipProvider[] GetAllMembershipProviders()
        {
            return base.Channel.GetAllMembershipProviders();
        }
        
        public wsMembership[] GetCustomerMemberships(int userid, int customerid)
        {
            return base.Channel.GetCustomerMemberships(userid, customerid);
        }
        
        public wsMembership[] GetMembershipsForCanonicalId(string canonicalId)
        {
            return base.Channel.GetMembershipsForCanonicalId(canonicalId);
        }
        
        public wsEnrollMembershipResult EnrollMembership(string providerName, int customerId, string membershipId)
        {
            // All three values are forwarded as given. The result object carries whatever the
            // service reports.
            return base.Channel.EnrollMembership(providerName, customerId, membershipId);
        }
        
        public wsMenuItem[] GetCustomerFavorites(int userid, int customerID)
        {
            return base.Channel.GetCustomerFavorites(userid, customerID);
        }
        
        public int AddCustomer(int userid, wsPerson customer)
        {
            return base.Channel.AddCustomer(userid, customer);
        }
        
        public wsCustomerDefault getCustomerDefault()
        {
            return base.Channel.getCustomerDefault();
        }
        
        public wsPerson[] FindCustomersByAny(int userid, string searchterm)
        {
            // searchterm is sent exactly as typed, with no trimming, escaping or minimum length
            // enforced here.
            return base.Channel.FindCustomersByAny(userid, searchterm);
        }
        
        public int GetJobIDForUser(int iUserID)
        {
            return base.Channel.GetJobIDForUser(iUserID);
        }
        
        public System.DateTime GetTime()
        {
            // The value is the service's clock reading, already older than the reply by the time
            // it is returned, by roughly the round-trip time.
            return base.Channel.GetTime();
        }
        
        public string CompareTime(System.DateTime dt)
        {
            // dt is sent as given, and the string reply is returned without parsing.
            return base.Channel.CompareTime(dt);
        }
        
        public int AddMenuItem(MenuItem oMenuItem)
        {
            // The menu item is serialized by value. Only the returned int flows back.
            return base.Channel.AddMenuItem(oMenuItem);
        }
        
        public int EditMenuItem(MenuItem oMenuItem)
        {
            return base.Channel.EditMenuItem(oMenuItem);
        }
        
        public CategoryCollection getCategoriesForItem(int iItemID)
        {
            return base.Channel.getCategoriesForItem(iItemID);
        }
        
        public ChoiceCategoryCollection getChoiceSetsForItem(int iItemID)
        {
            return base.Channel.getChoiceSetsForItem(iItemID);
        }
        
        public PrintQueueSettings[] getPrintersForItem(int iItemID)
        {
            return base.Channel.getPrintersForItem(iItemID);
        }

        public TaxCollection getHiddenTaxesForItem(int iItemID, int iRevClassID)
        {
            // Two ids in positional order, both unchecked.
            return base.Channel.getHiddenTaxesForItem(iItemID, iRevClassID);
        }

        public MenuItem GetSingleMenuItem(int iItemID)
        {
            return base.Channel.GetSingleMenuItem(iItemID);
        }
        
        public ItemGroup[] GetAllItemGroups()
        {
            return base.Channel.GetAllItemGroups();
        }

        public RevenueClassCollection GetAllRevenueClasses()
        {
            return base.Channel.GetAllRevenueClasses();
        }
        
        public CategoryCollection GetAllCategories()
        {
            return base.Channel.GetAllCategories();
        }
        
        public TaxCollection GetAllTaxes()
        {
            return base.Channel.GetAllTaxes();
        }
        
        public ChoiceCategoryCollection GetAllActiveChoiceSets()
        {
            return base.Channel.GetAllActiveChoiceSets();
        }
        
        public ChoiceCategory[] GetAllChoiceSets()
        {
            return base.Channel.GetAllChoiceSets();
        }
        
        public PrintQueueSettingsCollection GetAllPrinters()
        {
            return base.Channel.GetAllPrinters();
        }
        
        public ChoiceCollection GetAllChoices(string sSortOrder)
        {
            // sSortOrder is sent as free text. The proxy does not restrict it to known values.
            return base.Channel.GetAllChoices(sSortOrder);
        }
        
        public MenuItem[] GetItemsForCategory(int iCatID)
        {
            return base.Channel.GetItemsForCategory(iCatID);
        }
        
        public int AddScreenCategory(string sCatName)
        {
            return base.Channel.AddScreenCategory(sCatName);
        }
        
        public Choice[] GetChoicesForCatRS(int iCCatID)
        {
            return base.Channel.GetChoicesForCatRS(iCCatID);
        }
        
        public MenuItem[] GetItemsForChoiceCategory(int iCCatID)
        {
            return base.Channel.GetItemsForChoiceCategory(iCCatID);
        }
        
        public int AddChoiceCategory(string sCatName)
        {
            return base.Channel.AddChoiceCategory(sCatName);
        }
        
        public ChoiceCategoryCollection getSubChoiceSetsForChoice(int iChoiceID)
        {
            return base.Channel.getSubChoiceSetsForChoice(iChoiceID);
        }
        
        public ChoiceCategoryCollection getChoiceSetsForChoice(int iChoiceID)
        {
            return base.Channel.getChoiceSetsForChoice(iChoiceID);
        }
        
        public PrintQueueSettingsCollection GetPrintersForChoice(int iChoiceID)
        {
            return base.Channel.GetPrintersForChoice(iChoiceID);
        }
        
        public int AddItemGroup(string sDescription)
        {
            return base.Channel.AddItemGroup(sDescription);
        }
        
        public MenuItem[] GetAllMenuItems(string sSortOrder)
        {
            // Like GetAllChoices, the sort order is passed through unchecked, and the whole array
            // arrives in one reply.
            return base.Channel.GetAllMenuItems(sSortOrder);
        }
        
        public CategoryCollection GetAllActiveCategories()
        {
            return base.Channel.GetAllActiveCategories();
        }
        
        public int AddChoice(string sChoiceName)
        {
            return base.Channel.AddChoice(sChoiceName);
        }
        
        public Tax[] GetTaxesForRevClass(int iRevClassID)
        {
            return base.Channel.GetTaxesForRevClass(iRevClassID);
        }
        
        public MenuItem[] GetItemsForTax(int iTaxID)
        {
            return base.Channel.GetItemsForTax(iTaxID);
        }
        
        public RevenueClassCollection GetRevClassesForTax(int iTaxID)
        {
            return base.Channel.GetRevClassesForTax(iTaxID);
        }
        
        public int AddRevenueClass(RevenueClass oRevenueClass)
        {
            return base.Channel.AddRevenueClass(oRevenueClass);
        }
        
        public int AddTax(string sRateName)
        {
            return base.Channel.AddTax(sRateName);
        }
        
        public CategoryCollection GetCategoriesForCatSet(int SCSetID)
        {
            return base.Channel.GetCategoriesForCatSet(SCSetID);
        }
        
        public void UnlinkScreenCatFromItem(int iItemID, string sCatName)
        {
            // The category is identified here by name, while LinkScreenCatToItem takes a string
            // id. No conversion between the two happens in this class.
            base.Channel.UnlinkScreenCatFromItem(iItemID, sCatName);
        }
        
        public void RemoveAllScreenCatFromItem(int iItemID)
        {
            base.Channel.RemoveAllScreenCatFromItem(iItemID);
        }
        
        public void LinkScreenCatToItem(int iItemID, string sCatID, int iOrdinal)
        {
            base.Channel.LinkScreenCatToItem(iItemID, sCatID, iOrdinal);
        }
        
        public void AddDefaultSectionToJob(int lJobId, int lAreaId, int iOrdinal)
        {
            // Three positional ints forwarded without checks.
            base.Channel.AddDefaultSectionToJob(lJobId, lAreaId, iOrdinal);
        }
        
        public void RemoveDefaultSectionFromJob(int lJobId)
        {
            base.Channel.RemoveDefaultSectionFromJob(lJobId);
        }
        
        public void UnlinkChoiceSetFromItem(int iItemID)
        {
            base.Channel.UnlinkChoiceSetFromItem(iItemID);
        }
        
        public void LinkChoiceSetToItem(int iItemID, int iChoiceID)
        {
            base.Channel.LinkChoiceSetToItem(iItemID, iChoiceID);
        }
        
        public void LinkItemToPrinter(int iItemID, int iPrinterID)
        {
            base.Channel.LinkItemToPrinter(iItemID, iPrinterID);
        }
        
        public void reorderChoiceCats(string[] orderlist)
        {
            // Each reorder method sends the array in its given order as a single request.
            // Duplicate or missing entries are not detected here.
            base.Channel.reorderChoiceCats(orderlist);
        }
        
        public void reorderTenderType(string[] orderlist)
        {
            base.Channel.reorderTenderType(orderlist);
        }
        
        public void reorderRevCenters(string[] orderlist)
        {
            base.Channel.reorderRevCenters(orderlist);
        }
        
        public void reorderItemGroups(string[] orderlist)
        {
            base.Channel.reorderItemGroups(orderlist);
        }
        
        public void reorderTicketStatus(string[] orderlist)
        {
            base.Channel.reorderTicketStatus(orderlist);
        }
        
        public void UnlinkItemsFromCat(int iCatID)
        {
            base.Channel.UnlinkItemsFromCat(iCatID);
        }
        
        public void AddItemToScreenCategory(int iMenuItemID, int iCategoryID, int iOrdinal)
        {
            base.Channel.AddItemToScreenCategory(iMenuItemID, iCategoryID, iOrdinal);
        }
        
        public void EditScreenCategory(Category editedCategory)
        {
            base.Channel.EditScreenCategory(editedCategory);
        }
        
        /// <summary>
        /// A Dictionary&lt;string, string&gt; has no defined enumeration order, so any ordering
        /// carried by this argument cannot depend on insertion order.
        /// </summary>
        public void reorderScreenCategory(System.Collections.Generic.Dictionary<string, string> orderlist) {
            base.Channel.reorderScreenCategory(orderlist);
        }
        
        public void LinkCategoryToRCandItemGp(string sCatID, string[] ListRC, string[] ListItemGp)
        {
            base.Channel.LinkCategoryToRCandItemGp(sCatID, ListRC, ListItemGp);
        }
        
        public string processMessage(string message, string signature)
        {
            // message and signature are sent as given. The proxy neither computes nor verifies the
            // signature, and the string reply is returned as is.
            return base.Channel.processMessage(message, signature);
        }
        
        public LocationStatusInfo[] GetAllLocationStatusInfos()
        {
            return base.Channel.GetAllLocationStatusInfos();
        }
        
        public TicketStatusInfo[] GetAllTicketStatusInfos()
        {
            return base.Channel.GetAllTicketStatusInfos();
        }
        
        public postalLookupResponse doPostalLookup(string postcode)
        {
            // postcode is forwarded without normalizing spaces or case.
            return base.Channel.doPostalLookup(postcode);
        }
        
        public string GetProviderSettings(string settingsName)
        {
            return base.Channel.GetProviderSettings(settingsName);
        }
        
        public CategorySetCollection GetAllScreenCatSets()
        {
            return base.Channel.GetAllScreenCatSets();
        }
        
        public string GetPublicKey()
        {
            // Returns the key text exactly as received. It is not parsed or cached here.
            return base.Channel.GetPublicKey();
        }
        
        public wsTicketItemVoid[] GetVoidedTicketItems(int ticketId)
        {
            return base.Channel.GetVoidedTicketItems(ticketId);
        }
        
        public bool DisableServicebus()
        {
            // Returns the service's bool reply. A failed call throws rather than returning false.
            return base.Channel.DisableServicebus();
        }
        
        public wsCardTransactionResult FinalizeTipCard(int preAuthTransactionId, decimal transactionAmountWithoutTip, decimal tipAmount)
        {
            // The amounts go out as two separate decimals, and this class does not add them. For
            // example, 20.00 and 3.00 are sent as those two values, not as 23.00.
            return base.Channel.FinalizeTipCard(preAuthTransactionId, transactionAmountWithoutTip, tipAmount);
        }
        
        public wsCardTransactionResult AddCardTransaction(int ticketID, int userID, ref wsCardTransaction theCardTransaction)
        {
            // theCardTransaction is ref, so after the call the caller's variable holds the object
            // deserialized from the reply, not the instance passed in. Other references to the old
            // instance do not see the update.
            return base.Channel.AddCardTransaction(ticketID, userID, ref theCardTransaction);
        }
        
        public string Login(int userId, string deviceType)
        {
            // Both values are forwarded, and the string reply is returned without interpretation.
            return base.Channel.Login(userId, deviceType);
        }
        
        public string Logout(int userId)
        {
            return base.Channel.Logout(userId);
        }
        
        public string GetLicenseID()
        {
            return base.Channel.GetLicenseID();
        }
        
        public wsLicense GetLicense()
        {
            return base.Channel.GetLicense();
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetLocalBrainDetails()
        {
            // Returns a new dictionary built from the reply; changing it does not affect the
            // service.
            return base.Channel.GetLocalBrainDetails();
        }
        
        public bool Clockout(int userId, int clockedOutByUser)
        {
            return base.Channel.Clockout(userId, clockedOutByUser);
        }

        public bool Clockin(int userid, int jobid, string cashDrawer)
        {
            // cashDrawer is a free-form string sent unchanged, and the bool reply is returned as
            // is.
            return base.Channel.Clockin(userid, jobid, cashDrawer);
        }

        public bool LicenseHasFeature(System.Guid id)
        {
            // The Guid is sent as given. Each call is a separate round trip; no feature answers
            // are cached here.
            return base.Channel.LicenseHasFeature(id);
        }

        public wsLicenseFeature GetLicenseFeature(System.Guid id)
        {
            return base.Channel.GetLicenseFeature(id);
        }

        public wsCategory[] GetMenuCategories()
        {
            return base.Channel.GetMenuCategories();
        }
        
        public wsDiscount[] GetDiscounts()
        {
            return base.Channel.GetDiscounts();
        }
        
        public wsMenuItem[] GetMenuItemsForCategory(int catId)
        {
            return base.Channel.GetMenuItemsForCategory(catId);
        }

        public DataProviderDescriptionCollection GetDataProviderList()
        {
            return base.Channel.GetDataProviderList();
        }
        
        public string GetData(DataRequest value)
        {
            // value is sent by value, and the reply arrives as a single string for the caller to
            // interpret.
            return base.Channel.GetData(value);
        }
        
        public UserCollection GetEmployeesClockedIn()
        {
            return base.Channel.GetEmployeesClockedIn();
        }
        
        public MessageCollection GetMessages(int userId)
        {
            return base.Channel.GetMessages(userId);
        }
        
        public Person[] GetCustomersByEmail(string Email)
        {
            return base.Channel.GetCustomersByEmail(Email);
        }
        
        public Person[] GetNewCustomers()
        {
            return base.Channel.GetNewCustomers();
        }
        
        public Person[] GetCurrentCustomers()
        {
            return base.Channel.GetCurrentCustomers();
        }
        
        public string GetVersion()
        {
            return base.Channel.GetVersion();
        }
        
        public int GetSchema()
        {
            // Returns the int reply unchanged.
            return base.Channel.GetSchema();
        }
        
        public string GetFinancialOverview()
        {
            return base.Channel.GetFinancialOverview();
        }
        
        public CashReconciliation GetCashReconciliation()
        {
            return base.Channel.GetCashReconciliation();
        }
        
        public ReceiptsInfo GetReceipts()
        {
            return base.Channel.GetReceipts();
        }
        
        public wsChoice[] GetActiveChoices()
        {
            return base.Channel.GetActiveChoices();
        }
        
        public wsMenuItem[] GetRecentMenuItemsForCustomer(int userid, int customerID)
        {
            return base.Channel.GetRecentMenuItemsForCustomer(userid, customerID);
        }
        
        public wsAddress UpdateCustomerAddress(int userid, ref wsAddress address)
        {
            // address is ref and also returned. After the call, the caller's variable and the
            // return value both come from the reply, and the original instance is no longer
            // referenced by that variable.
            return base.Channel.UpdateCustomerAddress(userid, ref address);
        }
        
        public void DeactivateCustomerAddress(int userid, wsAddress address)
        {
            base.Channel.DeactivateCustomerAddress(userid, address);
        }
        
        public wsChoiceCategory[] GetActiveChoiceCategories()
        {
            return base.Channel.GetActiveChoiceCategories();
        }
        
        public wsTicket[] getTicketsSince(System.DateTime sinceWhen)
        {
            // sinceWhen is not converted between time zones before sending.
            return base.Channel.getTicketsSince(sinceWhen);
        }
        
        public wsTicket[] getTicketsSinceWithVoided(System.DateTime sinceWhen)
        {
            return base.Channel.getTicketsSinceWithVoided(sinceWhen);
        }

        public wsTicket[] getOpenTickets()
        {
            return base.Channel.getOpenTickets();
        }
        
        public wsTicket[] getOpenTicketsByUserId(int userid)
        {
            return base.Channel.getOpenTicketsByUserId(userid);
        }
        
        public wsTicket[] getOpenTicketsByName(string input)
        {
            return base.Channel.getOpenTicketsByName(input);
        }
        
        public Ticket[] splitTicket(int ticketID, int[] coverIdsToSplit)
        {
            // coverIdsToSplit is serialized in order. An empty array is sent as empty, and
            // duplicates are not removed here.
            return base.Channel.splitTicket(ticketID, coverIdsToSplit);
        }
        
        public bool CancelPendingTicket(int pendingID)
        {
            return base.Channel.CancelPendingTicket(pendingID);
        }
        
        public int CommitPendingTicket(int pendingID, wsTransaction theTransaction)
        {
            // The transaction is sent by value, and the int reply is returned.
            return base.Channel.CommitPendingTicket(pendingID, theTransaction);
        }
        
        public wsCommitPendingTicketWithCardResult CommitPendingTicketWithCard(ref int pendingId, wsCardTransaction theCardTransaction)
        {
            // pendingId is ref, so the caller's int variable may hold a different value after the
            // call, taken from the reply.
            return base.Channel.CommitPendingTicketWithCard(ref pendingId, theCardTransaction);
        }
        
        public void CloseTicket(int user_id, int ticketId)
        {
            base.Channel.CloseTicket(user_id, ticketId);
        }
        
        public Ticket GetPendingTicket(int pendingID)
        {
            return base.Channel.GetPendingTicket(pendingID);
        }
        
        public int CommitPendingTicketWithNoTransaction(int pendingID)
        {
            return base.Channel.CommitPendingTicketWithNoTransaction(pendingID);
        }
        
        public TrialResponse TrialCommit(int userid, wsTrialTicket theTrial)
        {
            // theTrial is sent by value. Only the returned response carries results back.
            return base.Channel.TrialCommit(userid, theTrial);
        }
        
        public bool AssociateCustomerTickets(int userid, int[] ticketIDs, int CustomerID)
        {
            // The whole id array goes in one request, with no local check for duplicates or
            // emptiness.
            return base.Channel.AssociateCustomerTickets(userid, ticketIDs, CustomerID);
        }
        
        public bool VoidTicket(int userid, int ticketid, int reasonid)
        {
            return base.Channel.VoidTicket(userid, ticketid, reasonid);
        }
        
        public wsTrialTicket[] GetRecentTicketsForCustomer(int userid, int customerID)
        {
            return base.Channel.GetRecentTicketsForCustomer(userid, customerID);
        }
        
        public wsMenuItem[] GetTicketMenuItems(int userid, int ticketID)
        {
            return base.Channel.GetTicketMenuItems(userid, ticketID);
        }
        
        public TicketCollection getTicketHeaders(string dtStart, string dtEnd, int lUserID, bool bRealHours, bool bAllUsers)
        {
            // Both dates travel as strings whose format the proxy does not check. The two flags
            // are forwarded unchanged.
            return base.Channel.getTicketHeaders(dtStart, dtEnd, lUserID, bRealHours, bAllUsers);
        }

        public TicketList getTicketContents(int lTicketID, bool uncached)
        {
            // uncached is only passed to the service; this class holds no cache, so the flag has
            // no local effect.
            return base.Channel.getTicketContents(lTicketID, uncached);
        }

        public PaymentCollection getTransForTicket(int lTicketID, bool bIncludeVoided)
        {
            // bIncludeVoided is forwarded as is, and the collection is built from the reply.
            return base.Channel.getTransForTicket(lTicketID, bIncludeVoided);
        }

        public bool canReopenTicket(int iTicketID)
        {
            return base.Channel.canReopenTicket(iTicketID);
        }
        
        public void ReopenClosedTicket(int lUserID, int ticket_id)
        {
            base.Channel.ReopenClosedTicket(lUserID, ticket_id);
        }
        
        public bool MakeGuestCheckForPrinter(int ticketId, int printerId)
        {
            // Returns the bool reply. The proxy does not track which checks it has requested.
            return base.Channel.MakeGuestCheckForPrinter(ticketId, printerId);
        }
        
        public bool MakePrintJobForSlipPrinter(string contents, int printerId)
        {
            return base.Channel.MakePrintJobForSlipPrinter(contents, printerId);
        }
        
        public string GetGuestCheck(int ticketId, int width)
        {
            // width is forwarded unchecked, and the check text is returned as one string.
            return base.Channel.GetGuestCheck(ticketId, width);
        }
        
        public string GetTransactionReceipt(int transactionId, int width)
        {
            return base.Channel.GetTransactionReceipt(transactionId, width);
        }
        
        public bool MakeTransactionReceiptForPrinter(int transactionId, int printerId)
        {
            return base.Channel.MakeTransactionReceiptForPrinter(transactionId, printerId);
        }
        
        public wsTicketChangeResult CancelTransaction(int transactionID)
        {
            return base.Channel.CancelTransaction(transactionID);
        }
        
        public wsTicketChangeResult ReleaseHeldItems(int userId, int ticketId, int[] ticketItemIdsToRelease)
        {
            // The whole id array is sent in one request, so releasing several items with this
            // method costs one round trip, compared with one per item via ReleaseHeldItem.
            return base.Channel.ReleaseHeldItems(userId, ticketId, ticketItemIdsToRelease);
        }
        
        public wsTicketChangeResult ReleaseHeldItem(int userId, int ticketId, int ticketItemId)
        {
            return base.Channel.ReleaseHeldItem(userId, ticketId, ticketItemId);
        }
        
        public wsTicketChangeResult addTransactionToTicket(int userid, int ticketID, wsTransaction transaction)
        {
            return base.Channel.addTransactionToTicket(userid, ticketID, transaction);
        }

        public wsTicketChangeResult RemoveTaxFromTicket(int userid, int ticketId, int taxRateId, string reason)
        {
            // reason is sent as free text. Null or empty values are not rejected here.
            return base.Channel.RemoveTaxFromTicket(userid, ticketId, taxRateId, reason);
        }

        public wsTicketChangeResult AddTaxToTicket(int userid, int ticketId, int taxRateId)
        {
            return base.Channel.AddTaxToTicket(userid, ticketId, taxRateId);
        }

        public wsTicketChangeResult AddGratuity(int userid, int ticketID)
        {
            return base.Channel.AddGratuity(userid, ticketID);
        }
        
        public wsTicketChangeResult RemoveGratuity(int userid, int ticketID)
        {
            return base.Channel.RemoveGratuity(userid, ticketID);
        }
        
        public wsDiscountAddResult addDiscountToTicket(int userid, int ticketID, int discountTypeId, decimal discountAmount)
        {
            // discountAmount is a decimal sent exactly, without rounding in this class.
            return base.Channel.addDiscountToTicket(userid, ticketID, discountTypeId, discountAmount);
        }
        
        public wsDiscountAddResult addDiscountToItem(int userid, int ticketID, int ticketItemId, int discountTypeId, decimal discountAmount)
        {
            return base.Channel.addDiscountToItem(userid, ticketID, ticketItemId, discountTypeId, discountAmount);
        }
        
        public wsDiscountRemoveResult removeDiscountFromTicket(int userid, int ticketID, int discountInstanceID)
        {
            return base.Channel.removeDiscountFromTicket(userid, ticketID, discountInstanceID);
        }
        
        public wsDiscountRemoveResult removeDiscountFromItem(int userid, int ticketID, int ticketItemId, int discountInstanceID)
        {
            return base.Channel.removeDiscountFromItem(userid, ticketID, ticketItemId, discountInstanceID);
        }

        public wsTicketChangeResult MoveItemToCover(int userId, int ticketId, int ticketItemId, int coverIndex)
        {
            // coverIndex is an unchecked int, so out-of-range indexes reach the service unchanged.
            return base.Channel.MoveItemToCover(userId, ticketId, ticketItemId, coverIndex);
        }
        
        public wsTicketChangeResult addItemToTicket(int userId, int ticketId, int coverIndex, wsTrialMenuItem trm)
        {
            // Adds one item per request. addMultipleToTicket sends a whole wsTrialTicket in a
            // single request instead.
            return base.Channel.addItemToTicket(userId, ticketId, coverIndex, trm);
        }
        
        public wsTicketChangeResult addMultipleToTicket(int userId, int ticketId, wsTrialTicket changes)
        {
            return base.Channel.addMultipleToTicket(userId, ticketId, changes);
        }
        
        public wsTicket getTicket(int id)
        {
            // Each call fetches a fresh ticket from the service; earlier results are not updated.
            return base.Channel.getTicket(id);
        }

        public wsTicket getTicketByGuid(string guid)
        {
            // The guid arrives as a string and is not parsed into a Guid here, so malformed text
            // is sent unchanged.
            return base.Channel.getTicketByGuid(guid);
        }

        public wsTicketChangeResult RenameTicket(int id, string name)
        {
            // name is forwarded as is, and the result object is returned exactly as the reply
            // carries it.
            return base.Channel.RenameTicket(id, name);
        }
    }
}
