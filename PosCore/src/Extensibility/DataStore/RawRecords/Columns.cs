/*
 * Maps each column of a raw view to its zero-based position, with one nested enum per table, so a
 * column can be addressed by name instead of by a bare index. Every value is written out
 * explicitly, so a member's position does not depend on where it sits in its enum. If a view adds
 * or moves a column, the number here must be changed to match. A member needs an explicit cast to
 * int before it can be used as an index. The enums are internal, and the assembly attributes also
 * make them visible to PosCoreHost and PosCore.Tests.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Column positions of the raw views in DataStoreRawRecords.cs, one enum per table. The order is
    /// the order in which each view declares its columns.
    /// </summary>
    internal static class Columns
    {
        /// <summary>
        /// The table's own id column is at 0 in every enum here, but HierStrucId is not fixed: it
        /// is at 1 in most tables, at 2, 3, 4 or 5 in others, and CONTENT_TYPEColumns has none, so
        /// code must not assume where it is.
        /// </summary>
        internal enum CM_TEMPLATE_CLASS_EXCLUDEColumns
        {
            CmTemplateClassExclusionId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            CmReceptacleTemplateId = 3,
            CmItemObjNum = 4,
        }

        /// <summary>
        /// Here the member is spelled HierStrucID, unlike the HierStrucId used in the other enums,
        /// and code that names it must use this spelling.
        /// </summary>
        internal enum CM_TEMPLATE_PAR_LEVELColumns
        {
            CmTARLevelId = 0,
            HierStrucID = 1,
            ObjectNumber = 2,
            CmReceptacleTemplateId = 3,
            CmParLevelObjNum = 4,
        }

        internal enum CM_VENDORColumns
        {
            CmVendorId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            NameSdescRef = 3,
            OptBits = 4,
            CmAccObjNum = 5,
            VendorRefCode = 6,
        }

        internal enum COMBOColumns
        {
            ComboId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            NameSdescRef = 3,
            OptBits = 4,
            Priority = 5,
            MiMasterObjNum = 6,
            MainItemComboGroupObjnum = 7,
            AutoComboAlgo = 8,
        }

        internal enum COMBO_GROUPColumns
        {
            ComboGroupId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            NameSdescRef = 3,
            OptBits = 4,
            SluIndex = 5,
            HhtSluIndex = 6,
        }

        internal enum COMBO_GROUP_DETAILColumns
        {
            ComboGroupDetailId = 0,
            HierStrucId = 1,
            ComboGroupId = 2,
            /// <summary>
            /// Size n's detail id is at 2 + n and its menu level index is at 8 + n; for example,
            /// size 3 gives Size3CgDetailId at 5 and Size3MenulvlIndex at 11.
            /// </summary>
            Size1CgDetailId = 3,
            Size2CgDetailId = 4,
            Size3CgDetailId = 5,
            Size4CgDetailId = 6,
            OptBits = 7,
            Quantity = 8,
            Size1MenulvlIndex = 9,
            Size2MenulvlIndex = 10,
            Size3MenulvlIndex = 11,
            Size4MenulvlIndex = 12,
            MiMasterObjNum = 13,
        }

        /// <summary>
        /// PrepCost is at 7 here but at 6 in COMBO_GROUP_PRICEColumns, because ChSetObjnum takes
        /// position 6 in this view, so the two price enums cannot be swapped for each other.
        /// </summary>
        internal enum COMBO_GROUP_DETAIL_PRICEColumns
        {
            ComboGroupDetailPriceId = 0,
            HierStrucId = 1,
            ComboGroupDetailId = 2,
            SeqNum = 3,
            MenuLevelIndex = 4,
            Price = 5,
            ChSetObjnum = 6,
            PrepCost = 7,
        }

        internal enum COMBO_GROUP_PRICEColumns
        {
            ComboGroupPriceId = 0,
            HierStrucId = 1,
            /// <summary>
            /// This is the column that the ComboSideID constant in RawRecords.Constants names,
            /// spelled there with a capital D.
            /// </summary>
            ComboSideId = 2,
            SeqNum = 3,
            MenuLevelIndex = 4,
            Price = 5,
            PrepCost = 6,
        }

        internal enum COMBO_GROUP_SUBSTITUTIONSColumns
        {
            ComboGroupSubstitutionId = 0,
            ComboGroup = 1,
            AlternateComboGroup = 2,
            /// <summary>
            /// This view lists HierStrucId last, at 3, after the two combo group columns.
            /// </summary>
            HierStrucId = 3,
        }

        internal enum COMBO_SIDEColumns
        {
            ComboSideId = 0,
            HierStrucId = 1,
            ComboId = 2,
            SideNumber = 3,
            CgObjNum = 4,
            SideCount = 5,
        }

        internal enum COMPONENTColumns
        {
            ComponentId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            NameSdescRef = 3,
            PrepTime = 4,
            OptBits = 5,
            PrintClassObjNum = 6,
            DisplayNameSdescRef = 7,
        }

        internal enum COMPONENT_CONDIMENTColumns
        {
            ComponentCondimentId = 0,
            HierStrucId = 1,
            ComponentObjnum = 2,
            MenuItemObjNum = 3,
            MenuItemDefSeqNum = 4,
            MenuItemDefId = 5,
        }

        internal enum CONDIMENT_SETColumns
        {
            CondimentSetId = 0,
            /// <summary>
            /// ObjectNumber comes before HierStrucId here (1, then 2), the reverse of most tables.
            /// </summary>
            ObjectNumber = 1,
            HierStrucId = 2,
            NameSdescRef = 3,
        }

        internal enum CONDIMENT_SET_CONDIMENTColumns
        {
            CondimentSetCondId = 0,
            /// <summary>
            /// OptBits comes right after the id in this view, and HierStrucId does not appear until
            /// position 5.
            /// </summary>
            OptBits = 1,
            DefaultCount = 2,
            PriceLevel = 3,
            SortOrder = 4,
            HierStrucId = 5,
            CondimentSetId = 6,
            DefLevel = 7,
            MiMasterObjNum = 8,
        }

        internal enum CONFIRM_PARAMETERColumns
        {
            ConfirmParamId = 0,
            HierStrucId = 1,
            OptBits = 2,
            MaxGuest = 3,
            MaxCheckPrints = 4,
            PopupTimeout = 5,
            DaysAllowAdjustClsdChk = 6,
            DaysAllowReopenClsdChk = 7,
            EmployeeLockDuration = 8,
            EmployeeLockStartTime = 9,
            WorkstationReportsDefaultView = 10,
            HoldFireWarningTime = 11,
            DaysAllowReprintClsdChk = 12,
        }

        internal enum CONTENTColumns
        {
            ContentId = 0,
            Name = 1,
            /// <summary>
            /// ContentDataId at 2 has the same name as the column at 0 of CONTENT_DATAColumns.
            /// </summary>
            ContentDataId = 2,
            DescriptionSdescRef = 3,
            HierStrucId = 4,
        }

        internal enum CONTENT_DATAColumns
        {
            ContentDataId = 0,
            DataBlob = 1,
            Source = 2,
            FileNameOrigin = 3,
            ContentTypeId = 4,
            HierStrucId = 5,
            WriteToDiskFileName = 6,
            /// <summary>
            /// DataBlob (1) and DataText (9), and Configuration (7) and EncConfiguration (10), are
            /// separate columns, each read at its own position.
            /// </summary>
            Configuration = 7,
            Target = 8,
            DataText = 9,
            EncConfiguration = 10,
            EncryptionKeyId = 11,
        }

        internal enum CONTENT_GROUPColumns
        {
            ContentGroupId = 0,
            HierStrucId = 1,
            Name = 2,
            GroupType = 3,
            Description = 4,
            OwnerServiceId = 5,
            Data = 6,
            Options = 7,
        }

        internal enum CONTENT_GROUP_DATAColumns
        {
            ContentGroupDataId = 0,
            HierStrucId = 1,
            ContentGroupId = 2,
            ContentDataId = 3,
        }

        internal enum CONTENT_TYPEColumns
        {
            ContentTypeId = 0,
            Description = 1,
            ConfigurationType = 2,
            LoadType = 3,
            Comments = 4,
            Source = 5,
            /// <summary>
            /// NameSdescRef is last here, at 6, not at 3 as it is in most tables that have it.
            /// </summary>
            NameSdescRef = 6,
        }

        internal enum CREDIT_DRIVER_INSTANCEColumns
        {
            CredDrvInstId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            NameSdescRef = 3,
            CredDrvId = 4,
            ConfigInfo = 5,
            ServiceId = 6,
        }

        internal enum CREDIT_PARAMETERColumns
        {
            CreditParamId = 0,
            HierStrucId = 1,
            OptBits = 2,
            SavedBatches = 3,
            MerchantConfigId = 4,
            WorkstationId = 5,
        }

        internal enum CURRENCYColumns
        {
            CurrencyId = 0,
            HierStrucId = 1,
            NameSdescRef = 2,
            SymbolSdescRef = 3,
            ScaleFactor = 4,
            OptBits = 5,
            /// <summary>
            /// ObjectNumber is at 6 in this view, after ScaleFactor and OptBits, rather than at 2.
            /// </summary>
            ObjectNumber = 6,
            InsignificantDigits = 7,
            SmallestAvailableBill = 8,
            AbbreviationSdescRef = 9,
        }

        internal enum CURRENCY_CONVERSIONColumns
        {
            CurrConvId = 0,
            HierStrucId = 1,
            CurrencyId = 2,
            DestCurrencyId = 3,
            Rate = 4,
            /// <summary>
            /// ObjectNumber is last here, at 5.
            /// </summary>
            ObjectNumber = 5,
        }

        internal enum CURRENCY_INSTANCEColumns
        {
            CurrInstId = 0,
            /// <summary>
            /// CurrInstIndex takes position 1, which moves HierStrucId to 2.
            /// </summary>
            CurrInstIndex = 1,
            HierStrucId = 2,
            OptBits = 3,
            CurrencyId = 4,
        }

        internal enum CURRENCY_PARAMETERColumns
        {
            CurrParmId = 0,
            HierStrucId = 1,
            OptBits = 2,
            CurrencyId = 3,
            AltCurrencyId = 4,
        }

        internal enum CUSTOM_REPORTColumns
        {
            CustomReportId = 0,
            ObjectNumber = 1,
            Definition = 2,
            Style = 3,
            HierStrucId = 4,
            NameSdescRef = 5,
            ContentDataId = 6,
        }

        internal enum DEFAULT_HELP_SCREENColumns
        {
            DefaultHelpScreenId = 0,
            HierStrucId = 1,
            ScreenType = 2,
            HelpScreenId = 3,
        }

        internal enum DESCRIPTORSColumns
        {
            DescriptorId = 0,
            HierStrucId = 1,
            DescType = 2,
            LineNumber = 3,
            StringNumberSdescRef = 4,
            OptBits = 5,
        }

        internal enum DINING_COURSEColumns
        {
            DiningCourseId = 0,
            HierStrucId = 1,
            ObjectNumber = 2,
            NameSdescRef = 3,
            MinPrepTime = 4,
            MaxPrepTime = 5,
            CourseColor = 6,
            CourseIcon = 7,
            CourseImageName = 8,
            /// <summary>
            /// InitialCourseMinPrepTime is at 9, apart from MinPrepTime and MaxPrepTime at 4 and 5,
            /// so it must be read at its own position.
            /// </summary>
            InitialCourseMinPrepTime = 9,
        }
    }
}
