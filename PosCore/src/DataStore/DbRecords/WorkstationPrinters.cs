/*
 * Resolves which printer a workstation should use for each printer type, optionally choosing among
 * the printers of a printer group. WorkstationPrinters holds the workstation's printer rows.
 * FindPrinterId takes the first row of the requested type; when that row names a group, it gathers
 * operator and business-date state from registered providers and checks for a saved per-operator
 * default. Failing that, it lists the group's printers and, when more than one remains, raises
 * RequestPrinterFromGroup so a handler can pick one. PrinterDestinationSelector keeps the
 * per-operator defaults in an XML file, caches them in memory, writes the file after each change
 * and discards all defaults when the business date changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using SimphonyUtilities.Settings;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class WorkstationPrinters : List<DbWorkstationPrinter>
    {
        /// <summary>
        /// Static, so one set of handlers serves every WorkstationPrinters instance; with no
        /// handler attached, FindPrinterId never reaches group selection and returns the configured
        /// printer.
        /// </summary>
        public static event RequestPrinterFromGroupEventHandler RequestPrinterFromGroup;
        /// <summary>
        /// Set by Initialize; the lookups below read printers through it, so Initialize has to run
        /// before them.
        /// </summary>
        private DataStoreClient dsc;
        /// <summary>
        /// Static and shared by all instances; weak references let registered providers be
        /// garbage-collected, and dead entries are pruned during each group lookup.
        /// </summary>
        private static List<WeakReference> stateProviders = new List<WeakReference>();
        /// <summary>
        /// Each instance has its own selector and cache, but all selectors read and write the same
        /// defaults file name.
        /// </summary>
        PrinterDestinationSelector printerSelector = new PrinterDestinationSelector();
        /// <summary>
        /// Appends one DbWorkstationPrinter per raw row, in list order; calling it twice appends
        /// again rather than replacing.
        /// </summary>
        internal void Initialize(DataStoreClient ds, DbWorkstation record, System.Collections.Generic.List<WORKSTATION_PRINTER> list)
        {
            dsc = ds;
            foreach (WORKSTATION_PRINTER r in list)
            {
                DbWorkstationPrinter rp = new DbWorkstationPrinter();
                rp.Read(ds, r);
                this.Add(rp);
            }
        }
        public DbKey.PrinterID GuestCheckPrinterId()
        {
            return FindPrinterId(PrinterType.GuestCheck);
        }
        public DbKey.PrinterID BackupPrinterId()
        {
            return FindPrinterId(PrinterType.Backup);
        }
        public DbKey.PrinterID ReceiptPrinterId()
        {
            return FindPrinterId(PrinterType.CustomerReceipt);
        }
        public DbKey.PrinterID ReportPrinterId()
        {
            return FindPrinterId(PrinterType.Report);
        }
        public DbKey.PrinterID EndorsementPrinterId()
        {
            return FindPrinterId(PrinterType.Endorsement);
        }
        public DbKey.PrinterID LocalOrderPrinterId()
        {
            return FindPrinterId(PrinterType.LocalOrder);
        }
        public DbKey.PrinterID MemoCheckPrinterId()
        {
            return FindPrinterId(PrinterType.MemoCheck);
        }
        public DbKey.PrinterID TimeCardPrinterId()
        {
            return FindPrinterId(PrinterType.TimeCard);
        }
        public DbKey.PrinterID TimeChitPrinterId()
        {
            return FindPrinterId(PrinterType.TimeChit);
        }
        public DbKey.PrinterID ValidationPrinterId()
        {
            return FindPrinterId(PrinterType.Validation);
        }
        public DbKey.PrinterID VoucherPrinterId()
        {
            return FindPrinterId(PrinterType.Voucher);
        }
        public DbKey.PrinterID BanquetCheckPrinterId()
        {
            return FindPrinterId(PrinterType.BanquetCheck);
        }

        /// <summary>
        /// Only the first row of the given type counts; later rows of the same type are never
        /// consulted.
        /// </summary>
        public DbKey.PrinterID FindPrinterId(PrinterType printerType)
        {
            return FindPrinterIdInternal(printerType, true);
        }

        /// <summary>
        /// Returns the configured PrinterID of the first matching row without consulting groups,
        /// providers, saved defaults or handlers.
        /// </summary>
        public DbKey.PrinterID FindPrinterIdNoLookup(PrinterType printerType)
        {
            return FindPrinterIdInternal(printerType, false);
        }

        private DbKey.PrinterID FindPrinterIdInternal(PrinterType printerType, bool doLookup)
        {
            foreach (DbWorkstationPrinter b in this)
            {
                if (b.PrinterType == printerType)
                {
                    // Group selection needs all four conditions: lookup allowed, a group ID above
                    // zero, at least one handler and at least one provider. Otherwise the row's
                    // own PrinterID is returned at the end.
                    if (doLookup && b.PrinterGroupID > 0 && RequestPrinterFromGroup != null && stateProviders.Count > 0)
                    {
                        // scan for null references and remove them...
                        stateProviders.RemoveAll(x => !x.IsAlive);

                        // One state object is passed to every live provider in registration order,
                        // so a later provider can overwrite what an earlier one filled in.
                        PrinterGroupStateInfo stateInfo = new PrinterGroupStateInfo();
                        foreach (WeakReference wRef in stateProviders)
                        {
                            if (wRef.Target is IPrintStateProvider)
                            {
                                (wRef.Target as IPrintStateProvider).GetStateInfoForPrinting(stateInfo);
                            }
                        }
                        // IsValid needs a business date other than DateTime.MinValue and an
                        // operator ID above zero.
                        if (stateInfo == null || !stateInfo.IsValid())
                        {
                            // there is not enough information provided.. just return the default
                            return b.PrinterID;
                        }
                        else
                        {
                            // return early if the behavior NoPrompt is set
                            if (stateInfo.NoPrompt == true)
                                return b.PrinterID;

                            // see if a default has been established for this printer type/employee combo
                            DbPrinter defPrinter = printerSelector.GetDefaultPrinter(dsc, printerType, stateInfo);
                            // A saved default only counts for the current business date; if the
                            // date has changed, GetDefaultPrinter returns null because that change
                            // wipes all saved defaults.
                            if (defPrinter != null)
                                return defPrinter.PrinterID;

                            // go fetch the list of printers in this group
                            var printerList = printerSelector.GetGroupPrinters(dsc, b);
                            // An empty list, such as when the group cannot be read, falls through
                            // to the configured PrinterID.
                            if (printerList != null && printerList.Count > 0)
                            {
                                // The configured printer is also in this list when its ID is above
                                // zero, so a group holding only that printer returns here without
                                // prompting.
                                if (printerList.Count == 1)
                                {
                                    // only found one.  just return it without prompting
                                    return printerList[0].PrinterID;
                                }
                                else
                                {
                                    // we found at least 2 .. need to prompt
                                    PrinterGroupSelection ret = new PrinterGroupSelection();
                                    ret.AvailablePrinters = printerList;
                                    ret.PrinterGroup = dsc.ReadPrinterGroupByIDInternal(b.PrinterGroupID);
                                    // Because the configured printer is preselected, a handler
                                    // that leaves DefaultPrinter untouched gets that printer back,
                                    // and it is saved if SaveAsDefault was set.
                                    if (b.PrinterID > 0)
                                    {
                                        ret.DefaultPrinter = dsc.ReadPrinterByID(b.PrinterID);
                                    }

                                    if (RequestPrinterFromGroup != null)
                                    {
                                        // The handler sets ret.DefaultPrinter to its choice and
                                        // ret.SaveAsDefault to keep that choice; if DefaultPrinter
                                        // comes back null, the configured PrinterID is returned
                                        // below.
                                        RequestPrinterFromGroup(printerType, printerList, b.PrinterID, ret);

                                        if (ret.DefaultPrinter != null)
                                        {
                                            if (ret.SaveAsDefault)
                                            {
                                                // Stores the choice for this printer type and the
                                                // current operator until the business date changes.
                                                // Example: operator 12 picks printer 40 for
                                                // GuestCheck, so the next GuestCheck lookup for
                                                // operator 12 on the same date returns printer 40
                                                // without prompting.
                                                PrinterTypeData ptd = new PrinterTypeData();
                                                ptd.PrinterID = ret.DefaultPrinter.PrinterID;
                                                ptd.PrinterType = printerType;
                                                ptd.OperatorID = stateInfo.CurrentOperatorID;
                                                ptd.EmployeeID = stateInfo.CurrentEmployeeID;
                                                ptd.IsDefault = ret.SaveAsDefault;
                                                printerSelector.SaveDefault(ptd, stateInfo.CurrentBusinessDate);
                                            }
                                            return ret.DefaultPrinter.PrinterID;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return b.PrinterID;
                }
            }
            // When no row has this type, a default PrinterID is returned, not null.
            return new DbKey.PrinterID();
        }

        /// <summary>
        /// The provider is held only weakly, so the caller must keep its own reference for the
        /// provider to stay registered.
        /// </summary>
        public static void AddStateProvider(IPrintStateProvider provider)
        {
            stateProviders.Add(new WeakReference(provider));
        }

        // OPERATOR UI
        public List<PrinterTypeData> PrinterDefaultsByOperator(PrinterGroupStateInfo stateInfo, bool allTypes)
        {
            // Starts from every PrinterType value. With allTypes false, types whose workstation
            // row has no group are removed; types with no workstation row at all stay in the list.
            List<PrinterType> protList = Enum.GetValues(typeof(PrinterType)).Cast<PrinterType>().ToList();
            if (!allTypes) //filter types that aren't in WS_PRNTR and aren't enabled in destination selection
            {
                foreach (DbWorkstationPrinter wsp in this)
                {
                    if (wsp.PrinterGroupID <= 0)
                        protList.Remove(wsp.PrinterType);
                }
            }
            // Returns one entry per remaining type, holding either the saved default or a blank
            // entry for the operator. This call also clears all saved defaults if the business
            // date differs.
            return printerSelector.GetOperatorDataByType(stateInfo.CurrentOperatorID, stateInfo.CurrentBusinessDate, protList);
        }

        /// <summary>
        /// Looks only at the first row of the type; if its PrinterID is not above zero, the result
        /// is null even when a later row of that type names a printer.
        /// </summary>
        public DbPrinter GetDefinedPrinterForType(PrinterType printerType)
        {
            foreach (DbWorkstationPrinter b in this)
            {
                if (b.PrinterType == printerType)
                {
                    if (b.PrinterID <= 0)
                    {
                        break;
                    }
                    return dsc.ReadPrinterByID(b.PrinterID);
                }
            }
            return null;
        }

        /// <summary>
        /// Intersects the group printer lists of the given types, in order. Example: type A's group
        /// gives P1, P2, P3 and type B's gives P2, P3, P4, so the result is P2, P3.
        /// </summary>
        public List<DbPrinter> GetGroupPrintersForTypes(List<PrinterTypeData> printerTypes)
        {
            List<DbPrinter> printerDests = new List<DbPrinter>();
            for (int i = 0; i < printerTypes.Count; i++)
            {
                PrinterTypeData stateInfo = printerTypes[i];
                foreach (DbWorkstationPrinter b in this)
                {
                    if (b.PrinterType == stateInfo.PrinterType)
                    {
                        var printerList = printerSelector.GetGroupPrinters(dsc, b);
                        // The first type seeds the result, and a type with several rows seeds it
                        // from the last of them. If the first type has no workstation row, the
                        // result stays empty and every later filter keeps it empty.
                        if (i == 0)
                        {
                            printerDests = printerList;
                        }
                        else
                        {
                            // Membership is decided by List.Contains, using DbPrinter's equality.
                            printerDests.RemoveAll(printer => !printerList.Contains(printer));
                        }
                    }
                }
            }
            return printerDests;
        }

        /// <summary>
        /// Returns false and saves nothing when ptd.OperatorID is not above zero.
        /// </summary>
        public bool ChangeTypesDefaultPrinter(PrinterTypeData ptd, PrinterGroupStateInfo stateInfo)
        {
            return printerSelector.SaveDefault(ptd, stateInfo.CurrentBusinessDate);
        }
    }

    /// <summary>
    /// Passed to RequestPrinterFromGroup handlers. AvailablePrinters, PrinterGroup and a
    /// preselected DefaultPrinter go in; the handler's DefaultPrinter and SaveAsDefault come back.
    /// </summary>
    public class PrinterGroupSelection
    {
        public DbPrinterGroup PrinterGroup;
        public DbPrinter DefaultPrinter;
        public List<DbPrinter> AvailablePrinters;
        public bool SaveAsDefault;
    }

    /// <summary>
    /// One saved default, meaning the printer an operator chose for a printer type; it is also used
    /// as a blank placeholder when no default exists.
    /// </summary>
    public class PrinterTypeData
    {
        public PrinterType PrinterType;
        public DbKey.EmployeeID EmployeeID;
        public DbKey.OperatorID OperatorID;
        public DbKey.PrinterID PrinterID;
        public bool IsDefault;
    }

    /// <summary>
    /// Filled by IPrintStateProvider instances during a group lookup; once the state is valid,
    /// NoPrompt makes the lookup return the configured printer straight away.
    /// </summary>
    public class PrinterGroupStateInfo
    {
        public DbKey.EmployeeID CurrentEmployeeID;
        public DbKey.OperatorID CurrentOperatorID;
        public DateTime CurrentBusinessDate;
        public bool NoPrompt;
        public bool IsValid()
        {
            return (CurrentBusinessDate != DateTime.MinValue && CurrentOperatorID > 0);
        }
    }

    /// <summary>
    /// Root object of the defaults XML file; BusinessDate records the date that the saved Data
    /// belongs to.
    /// </summary>
    public class PrinterTypeDataList
    {
        public List<PrinterTypeData> Data { get; set; }
        public DateTime BusinessDate { get; set; }
        public PrinterTypeDataList() { Data = new List<PrinterTypeData>(); }
    }

    /// <summary>
    /// Holds per-operator printer defaults, loaded lazily from the file on first use and rewritten
    /// after each change.
    /// </summary>
    internal class PrinterDestinationSelector
    {

        /// <summary>
        /// This is a relative name, so it resolves against the process's current directory.
        /// </summary>
        const string groupDataListFileName = "PrinterTypeDefaults.xml";

        XmlSerializer serializer;
        PrinterTypeDataList printerTypeDefaults;

        private PrinterTypeDataList PrinterTypeDefaults
        {
            get
            {
                // The file is loaded once; later calls use the cached list even if the file
                // changes on disk.
                if (printerTypeDefaults == null)
                {
                    ReadFile();
                }
                // A missing or empty file leaves the field null, so a fresh empty list is created
                // and written out.
                if (printerTypeDefaults == null)
                {
                    // The field must be assigned before WriteFile runs, because WriteFile reads
                    // this property. Writing first would make WriteFile call back into this getter
                    // again and again.
                    printerTypeDefaults = new PrinterTypeDataList();
                    WriteFile();
                }
                return printerTypeDefaults;
            }
        }

        /// <summary>
        /// Compares busDate with the date part of the stored BusinessDate. Any difference stores
        /// busDate, clears every saved default and returns true.
        /// </summary>
        private bool CheckBusinessDate(DateTime busDate)
        {
            if (busDate != PrinterTypeDefaults.BusinessDate.Date)
            {
                PrinterTypeDefaults.BusinessDate = busDate;
                ResetAll();
                return true;
            }
            return false;
        }

        internal DbPrinter GetDefaultPrinter(DataStoreClient dsc, PrinterType ptId, PrinterGroupStateInfo stateInfo)
        {
            // A changed date means the defaults were just cleared, so there is nothing to look up.
            if (!CheckBusinessDate(stateInfo.CurrentBusinessDate))
            {
                PrinterTypeData ptd = FindRecord(ptId, stateInfo.CurrentOperatorID);
                if (ptd != null && ptd.PrinterID > 0)
                {
                    return dsc.ReadPrinterByID(ptd.PrinterID);
                }
            }
            return null;
        }

        /// <summary>
        /// Placeholder entries for types with no saved default are returned but not added to the
        /// stored data.
        /// </summary>
        internal List<PrinterTypeData> GetOperatorDataByType(DbKey.OperatorID operatorId, DateTime busDate, List<PrinterType> types)
        {
            CheckBusinessDate(busDate);

            List<PrinterTypeData> retList = new List<PrinterTypeData>();
            foreach (PrinterType type in types)
            {
                PrinterTypeData ptd = FindRecord(type, operatorId);
                if (ptd == null)
                {
                    ptd = new PrinterTypeData();
                    ptd.PrinterType = type;
                    ptd.OperatorID = operatorId;
                }
                retList.Add(ptd);
            }
            return retList;
        }

        /// <summary>
        /// Orders printers by ObjectNumber, ascending.
        /// </summary>
        private class DbPrinterCompareObjNum : IComparer<DbPrinter>
        {
            public int Compare(DbPrinter obj1, DbPrinter obj2)
            {
                return obj1.ObjectNumber.CompareTo(obj2.ObjectNumber);
            }
        }

        /// <summary>
        /// Returns an empty list when there is no client, no row, or no group on the row.
        /// </summary>
        internal List<DbPrinter> GetGroupPrinters(DataStoreClient dsc, DbWorkstationPrinter wsPrinter)
        {
            List<DbPrinter> printerList = new List<DbPrinter>();
            if (dsc == null || wsPrinter == null || wsPrinter.PrinterGroupID <= 0)
            {
                return printerList;
            }
            // The row's configured printer joins the candidates even if the group does not list
            // it.
            if (wsPrinter.PrinterID > 0 )
            {
                DbPrinter defaultprinter = dsc.ReadPrinterByID(wsPrinter.PrinterID);
                if (defaultprinter != null && !printerList.Contains(defaultprinter))
                    printerList.Add(defaultprinter);
            }
            DbPrinterGroup pg = dsc.ReadPrinterGroupByIDInternal(wsPrinter.PrinterGroupID);

            if (pg != null)
            {
                // An All group takes every printer marked IsDestination; any other group
                // contributes only its listed members with an ID above zero.
                if (pg.All)
                {
                    var printers = dsc.ReadPrinters();
                    foreach (DbPrinter printer in printers )
                    {                   
                        if ( printer.IsDestination && !printerList.Contains(printer))
                            printerList.Add(printer);
                    }
                }
                else
                {
                    foreach (DbPrinterGroupPrinters itemPr in pg.Printers)
                    {
                        if (itemPr.PrinterID > 0)
                        {
                            DbPrinter item = dsc.ReadPrinterByID(itemPr.PrinterID);
                            if (item != null && !printerList.Contains(item))
                                printerList.Add(item);
                        }
                    }
                }
            }
            // Sorting happens last, so the configured printer is not necessarily first; duplicates
            // were already dropped by the Contains checks.
            printerList.Sort(new DbPrinterCompareObjNum());
            return printerList;
        }

        /// <summary>
        /// Replaces any existing entry for the same type and operator; a PrinterID not above zero
        /// only removes that entry, which clears the default. The object passed in is stored as is.
        /// </summary>
        internal bool SaveDefault(PrinterTypeData ptd, DateTime busDate)
        {
            CheckBusinessDate(busDate);

            if (ptd.OperatorID > 0)
            {
                PrinterTypeDefaults.Data.RemoveAll(x => x.PrinterType == ptd.PrinterType && x.OperatorID == ptd.OperatorID);
                if (ptd.PrinterID > 0)
                {
                    PrinterTypeDefaults.Data.Add(ptd);
                }
                WriteFile();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each reset rewrites the file immediately.
        /// </summary>
        internal void ResetType(PrinterType pType)
        {
            PrinterTypeDefaults.Data.RemoveAll(x => x.PrinterType == pType);
            WriteFile();
        }

        internal void ResetOperator(DbKey.OperatorID operatorID)
        {
            PrinterTypeDefaults.Data.RemoveAll(x => x.OperatorID == operatorID);
            WriteFile();
        }

        internal void ResetAll()
        {
            PrinterTypeDefaults.Data.Clear();
            WriteFile();
        }

        XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(PrinterTypeDataList));
                }

                return serializer;
            }
        }

        string GetFile()
        {
            return groupDataListFileName;
        }

        /// <summary>
        /// Locks on the selector itself. The file is opened with ReadWrite sharing so it can be
        /// read while other handles hold it for writing. A malformed file makes Deserialize throw.
        /// </summary>
        void ReadFile()
        {
            lock (this)
            {
                string fileName = GetFile();
                if (File.Exists(fileName))
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        if (stream.Length > 0) // there is no error, but we won't read an empty file.
                        {
                            using (XmlReader xr = XmlSettings.GetXMLReaderfromStream(stream))
                            {
                                printerTypeDefaults = Serializer.Deserialize(xr) as PrinterTypeDataList;
                                xr.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so every write stores the full current
        /// list.
        /// </summary>
        void WriteFile()
        {
            lock (this)
            {
                using (FileStream stream = new FileStream(GetFile(), FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    using (XmlWriter xw = XmlWriter.Create(stream))
                    {
                        Serializer.Serialize(xw, PrinterTypeDefaults);
                        xw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry matching both type and operator; SaveDefault keeps at most one
        /// entry per pair.
        /// </summary>
        PrinterTypeData FindRecord(PrinterType type, DbKey.OperatorID operatorID)
        {
            return PrinterTypeDefaults.Data.Find(x => x.PrinterType == type && x.OperatorID == operatorID);
        }
    }

}
