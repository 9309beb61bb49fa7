/*
 * Turns a raw KDS_CLIENT row into a typed client record holding layout, font, recall list, window
 * and flag settings. Create copies every raw column one for one, wraps the IDs in DbKey types and
 * sets up Name through the data store. It throws if the source is not a KDS_CLIENT. Eleven boolean
 * properties read flags from OptionBits, and ObjectNumber and Name are exposed through the
 * base-class hooks.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsClient : DbRecordBase
    {
        /// <summary>
        /// The default set is built from 11, matching the eleven flag properties below. Create
        /// replaces it with a set built from the raw option bits.
        /// </summary>
        public Bits OptionBits = new Bits(11);

        /// <summary>
        /// Fields of DbKey types hold row IDs, while the ObjNum fields further down keep plain int
        /// object numbers with no key wrapper.
        /// </summary>
        public DbKey.KdsClientID KdsClientID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.DeviceID DeviceID;
        public DbKey.KdsControllerID KdsControllerID;
        public DbKey.KdsLayoutStyleID KdsLayoutStyleID;
        public DbKey.LangID LangID;
        public int PlatformType;
        public int LicenseSeqNumber;
        
        /// <summary>
        /// Layout, timeout and font values are copied as-is from the raw row. Nothing here checks
        /// ranges or that counts are positive.
        /// </summary>
        public int SelectionTimeOut;
        public int DisplayType;
        public int NumberOfChitColumns;
        public int NumberOfTableColumns;
        public int NumberOfRows;
        public int NumberOfPanels;
        public int ToolbarPositionType;
        /// <summary>
        /// PanelLayoutType, ProdItemLocationType, SerpentineModeType, CardID and VideoID are
        /// declared short. The plain assignments in Create compile only if the raw columns are
        /// short or narrower.
        /// </summary>
        public short PanelLayoutType;
        public int SOSTableDetailTimeOut;
        public short ProdItemLocationType;
        public int ProdItemColumns;
        public short SerpentineModeType;
        public int OrderTypeFontSize;
        public int MenuItemFontSize;
        public string HostAddress;
        public int ObjectNumber;
        public DbStringEntry Name;
        public int KdsToolbarStyleObjNum;
        public int KdsBumpbarStyleObjNum;
        public short CardID;
        public short VideoID;
        public int SosZoneFontSize;
        public int SortMethod;
        /// <summary>
        /// MinTableState and MaxTableState are copied independently, and Create does not check that
        /// the minimum is at most the maximum.
        /// </summary>
        public int MinTableState;
        public int MaxTableState;
        /// <summary>
        /// The recall list is six fixed type-and-width pairs rather than a collection. Adding a
        /// seventh column means new fields here and new copy lines in Create.
        /// </summary>
        public int RecallListCol1Type;
        public int RecallListCol1Width;
        public int RecallListCol2Type;
        public int RecallListCol2Width;
        public int RecallListCol3Type;
        public int RecallListCol3Width;
        public int RecallListCol4Type;
        public int RecallListCol4Width;
        public int RecallListCol5Type;
        public int RecallListCol5Width;
        public int RecallListCol6Type;
        public int RecallListCol6Width;
        public int OrientationType;
        /// <summary>
        /// AutoBumpTime and AutoBumpCheckCount are declared long, unlike the int settings around
        /// them.
        /// </summary>
        public long AutoBumpTime;
        public long AutoBumpCheckCount;
        public int TableDetailToolbar;
        public int ComboItemFontSize;
        /// <summary>
        /// KdsWidth, KdsHeight, KdsFromTop and KdsFromLeft are copied as plain ints with no bounds
        /// check.
        /// </summary>
        public int KdsWidth;
        public int KdsHeight;
        public int KdsFromTop;
        public int KdsFromLeft;
        /// <summary>
        /// The three panel strings are stored as raw text, and nothing in this class parses them.
        /// </summary>
        public string PanelProportions;
        public string PanelChitColumns;
        public string PanelChitRows;
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId;

        public bool EnableItemSelect
        {
            get
            {
                // Each flag casts its KdsClientOptionBit member to int and tests that bit. Because
                // Create replaces OptionBits, a flag reflects the raw row only on a client built
                // by Create.
                return OptionBits.CheckBit((int)KdsClientOptionBit.EnableItemSelect);
            }
        }
        public bool DisplayOnlyActiveTables
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.DisplayOnlyActiveTables);
            }
        }
        public bool DynamicDisplay
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.DynamicDisplay);
            }
        }
        public bool DisplayZone
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.DisplayZone);
            }
        }
        public bool DisplayRvcSeperator
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.DisplayRvcSeperator);
            }
        }
        public bool DisableItemDoubleTouchBump
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.DisableItemDoubleTouchBump);
            }
        }
        public bool AllowRemoteView
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.AllowRemoteView);
            }
        }
        public bool AllowRemoteActions
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.AllowRemoteActions);
            }
        }
        public bool ResetKDSChitTimer
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.ResetKDSChitTimer);
            }
        }
        public bool ShowMouseCursor
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.ShowMouseCursor);
            }
        }
        public bool AlwaysHideCaption
        {
            get
            {
                return OptionBits.CheckBit((int)KdsClientOptionBit.AlwaysHideCaption);
            }
        }

        /// <summary>
        /// Matching ignores letter case because args is upper-cased, so "kds_client" matches. A
        /// null args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "KDS_CLIENT") return true;
            return false;
        }

        /// <summary>
        /// ObjectNumber and Name are both exposed, so both base-class hooks report a value for this
        /// client.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true;  }       
       

        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true;  }


        internal static DbKdsClient Create(DataStoreClient ds, long kdsClientID, object source)
        {
            var item = new DbKdsClient();
            // A null source, or a row of another type, fails this test and throws PartNotFound. A
            // returned client therefore always has its raw columns copied.
            if (source is KDS_CLIENT)
            {
                var raw = (KDS_CLIENT)source;
                item.KdsClientID = new DbKey.KdsClientID(raw.KdsClientID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.DeviceID = new DbKey.DeviceID(raw.DeviceID);
                item.KdsControllerID = new DbKey.KdsControllerID(raw.KdsControllerID);
                item.KdsLayoutStyleID = new DbKey.KdsLayoutStyleID(raw.KdsLayoutStyleID);
                item.LangID = new DbKey.LangID(raw.LangID);
                item.PlatformType = raw.PlatformType;
                item.LicenseSeqNumber = raw.LicenseSeqNumber;
                // OptionBits is replaced here among the numeric copies, and the flag properties
                // read this new set from then on.
                item.OptionBits = new Bits(raw.OptionBits);
                item.SelectionTimeOut = raw.SelectionTimeOut;
                item.DisplayType = raw.DisplayType;
                item.NumberOfChitColumns = raw.NumberOfChitColumns;
                item.NumberOfTableColumns = raw.NumberOfTableColumns;
                item.NumberOfRows = raw.NumberOfRows;
                item.NumberOfPanels = raw.NumberOfPanels;
                item.ToolbarPositionType = raw.ToolbarPositionType;
                item.PanelLayoutType = raw.PanelLayoutType;
                item.SOSTableDetailTimeOut = raw.SOSTableDetailTimeOut;
                item.ProdItemLocationType = raw.ProdItemLocationType;
                item.ProdItemColumns = raw.ProdItemColumns;
                item.SerpentineModeType = raw.SerpentineModeType;
                item.OrderTypeFontSize = raw.OrderTypeFontSize;
                item.MenuItemFontSize = raw.MenuItemFontSize;
                item.HostAddress = raw.HostAddress;
                item.ObjectNumber = raw.ObjectNumber;
                // Name is set up through the data store from the raw NameID rather than copied as
                // text.
                item.Name.Initialize(ds, raw.NameID);
                item.KdsToolbarStyleObjNum = raw.KdsToolbarStyleObjNum;
                item.KdsBumpbarStyleObjNum = raw.KdsBumpbarStyleObjNum;
                item.CardID = raw.CardID;
                item.VideoID = raw.VideoID;
                item.SosZoneFontSize = raw.SosZoneFontSize;
                item.SortMethod = raw.SortMethod;
                item.MinTableState = raw.MinTableState;
                item.MaxTableState = raw.MaxTableState;
                item.RecallListCol1Type = raw.RecallListCol1Type;
                item.RecallListCol1Width = raw.RecallListCol1Width;
                item.RecallListCol2Type = raw.RecallListCol2Type;
                item.RecallListCol2Width = raw.RecallListCol2Width;
                item.RecallListCol3Type = raw.RecallListCol3Type;
                item.RecallListCol3Width = raw.RecallListCol3Width;
                item.RecallListCol4Type = raw.RecallListCol4Type;
                item.RecallListCol4Width = raw.RecallListCol4Width;
                item.RecallListCol5Type = raw.RecallListCol5Type;
                item.RecallListCol5Width = raw.RecallListCol5Width;
                item.RecallListCol6Type = raw.RecallListCol6Type;
                item.RecallListCol6Width = raw.RecallListCol6Width;
                item.OrientationType = raw.OrientationType;
                item.AutoBumpTime = raw.AutoBumpTime;
                item.AutoBumpCheckCount = raw.AutoBumpCheckCount;
                item.TableDetailToolbar = raw.TableDetailToolbar;
                item.ComboItemFontSize = raw.ComboItemFontSize;
                item.KdsWidth = raw.KdsWidth;
                item.KdsHeight = raw.KdsHeight;
                item.KdsFromTop = raw.KdsFromTop;
                item.KdsFromLeft = raw.KdsFromLeft;
                item.PanelProportions = raw.PanelProportions;
                item.PanelChitColumns = raw.PanelChitColumns;
                item.PanelChitRows = raw.PanelChitRows;
                // Any column added to KDS_CLIENT must be copied explicitly in this block, or its
                // field keeps its default value.
                item.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(raw.SecRecAuthKeyId);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_CLIENT", RawFileType.KDS_CLIENT);
            }
            return item;
        }        
    }
}
