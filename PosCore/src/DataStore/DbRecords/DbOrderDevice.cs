using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	///	This is a generated file.  Do not edit.
	/// </summary>
	public class DbOrderDevice : DbRecordBase	// Translated from ORDER_DEVICE
	{
		#region Enum
		public enum DeviceType : int
		{
			Printer = 0,
			Kds = 1
		}

        public enum DomType : int
		{
			DomNone = 0,
			DomOnTheFly = 1,
			DomOnNext = 2,
			DomOnTender = 3,
			DomDisable = 4,
			DomFull = 5,
        }

        private enum RemoteType : int
        {
            Remote = 1,
            Local,
        }
		#endregion

		private short m_DOMTypeToUse = -1;
		#region Fields
		public DbKey.OrderDeviceID		OrderDeviceID;
		public DbKey.HierStrucID		HierStrucID;
		public short					OrdDvcIndex;
		public DbStringEntry			Header;
		public short					OrdDvcType;
		public short					SortType;
		public short					MaxChitLines;
		public Bits						OptionBits = new Bits(26);
		public DbKey.DeviceID			DeviceID;
		public DbKey.DeviceID			BackupDeviceID;
		public DbKey.OrderDeviceID		RedirectOrderDeviceID;
		public short					VduScreenConfig;
		public int						VduOrderTimeout;
		public DbKey.LangID				LangID;
		public DbKey.KdsOrderDeviceParamsID	KdsOrderDeviceParamsID;
		public short					PrimaryType;
		public long						PrimaryID;
		public short					BackupType;
		public long						BackupID;
		public int						LineFeedsBeforeOrder;
		public int						LineFeedsAfterOrder;
		public short					DOMType;
		public string					CustomName;
		public int						PmcRedirectOrderDeviceID;
		public Bits						PmcOptionBits = new Bits(1);
		public DbKey.LangID				Lang2ID;
		public DbKey.LangID				Lang3ID;
		public long						SecondaryBackupID;
		public int						DistributionGroup;
		public int						CondimentSortType;
		public int						MenuItemPrintingType;
        private short m_OrigOrdDvcType;
        private short m_OrigPrimaryType;
        private long m_OrigPrimaryID;
        private long m_OrigSecondaryBackupID;
        private long m_OrigBackupID;
        private short m_OrigDOMType;
        private int m_OrigDistributionGroupID;
        private int m_OrigCondimentSortType;
        private DbKey.KdsOrderDeviceParamsID m_OrigKdsOrderDeviceParamsID;
        private DbKey.OrderDeviceID m_OrigRedirectOrderDeviceID;
        private bool m_OrigValueOverrideByTheme;
		#endregion

        /// <summary>
        /// Checks this instance is valid for Dom type.
        /// </summary>
        /// <param name="domType">Type of the dom.</param>
        /// <param name="domEnabled"></param>
        /// <returns></returns>
        public bool CheckDomType(DbOrderDevice.DomType domType, bool domEnabled)
        {
            SetDOMTypeToUse(domEnabled);
            if (IsPrinter())
            {
                return IsDomOnTender || IsNonDom;
            }
            else if (!domEnabled &&
                domType == DomType.DomNone &&
                IsDomOnTender)
            {
                return true;
            }
            return m_DOMTypeToUse == (short)domType;
        }

        private void SetDOMTypeToUse(bool domEnabled)
        {
            if (IsPrinter())
            {
                m_DOMTypeToUse = DOMType;
                return;
            }
            if (domEnabled && DOMType == (short)DomType.DomNone)
            {
                if (m_DOMTypeToUse != (short)DomType.DomOnTender)
                {
                    Elmetor.PosCore.Common.CoreLogging.LogAlways(string.Format("DOM Enabled but DomType is DomNone. Default to DomOnTender.OrdDvcIndex:{0}", OrdDvcIndex));
                    m_DOMTypeToUse = (short)DomType.DomOnTender;
                }
            }
            else if (!domEnabled && DOMType != (short)DomType.DomNone)
            {
                if (m_DOMTypeToUse != (short)DomType.DomNone)
                {
                    Elmetor.PosCore.Common.CoreLogging.LogAlways(string.Format("DOM Disabled but DomType is {0}. Default to DomNone. OrdDvcIndex:{1}", DOMType, OrdDvcIndex));
                    m_DOMTypeToUse = (short)DomType.DomNone;
                }
            }
            else
            {
                if (m_DOMTypeToUse != DOMType)
                {
                    m_DOMTypeToUse = DOMType;
                }
            }
        }

        internal bool IsDomOnFly
        {
            get
            {
                return m_DOMTypeToUse == (short)DomType.DomOnTheFly;
            }
        }

        internal bool IsDomOnNext
        {
            get
            {
                return m_DOMTypeToUse == (short)DomType.DomOnNext;
            }
        }

        internal bool IsDomOnTender
        {
            get
            {
                return m_DOMTypeToUse == (short)DomType.DomOnTender;
            }
        }

        internal bool IsNonDom
        {
            get
            {
                return m_DOMTypeToUse == (short)DomType.DomNone;
            }
        }

        //Function to check Order Device is a Printer
        private bool IsPrinter(short deviceType)
        {
            return deviceType == (short)DeviceType.Printer;
        }

        //Function to check Order Device is a Kds
        private bool IsKds(short deviceType)
        {
            return deviceType == (short)DeviceType.Kds;
        }

        /// <summary>
        /// Load the file specified
        /// </summary>
        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("ORDER_DEVICE");
        }

        /// <summary>
        /// Does the command ReferencesFile specified apply to this DbRecord?
        /// </summary>
        /// <param name="args"></param>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "ORDER_DEVICE")
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Load an instance of the Engine DbOrderDevice class from a legacy object.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="orderDeviceID">pass in DataStore.NoObjectInstance if it is unknown</param>
		/// <param name="source"></param>
		/// <returns>A DbOrderDevice object</returns>
		internal static DbOrderDevice Create(DataStoreClient ds, int orderDeviceID, Object source)
		{
			DbOrderDevice me = new DbOrderDevice();
			if (source is RawRecords.ORDER_DEVICE)
			{
				RawRecords.ORDER_DEVICE raw = (RawRecords.ORDER_DEVICE)source;
				me.OrderDeviceID = new DbKey.OrderDeviceID(raw.OrderDeviceID);
				me.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
				me.OrdDvcIndex = raw.OrdDvcIndex;
				me.Header.Initialize(ds, raw.HeaderID);
				me.OrdDvcType = raw.OrdDvcType;
				me.SortType = raw.SortType;
				me.MaxChitLines = raw.MaxChitLines;
				me.OptionBits = new Bits(raw.OptionBits);
				me.DeviceID = new DbKey.DeviceID(raw.DeviceID);
				me.BackupDeviceID = new DbKey.DeviceID(raw.BackupDeviceID);
				me.RedirectOrderDeviceID = new DbKey.OrderDeviceID(raw.RedirectOrderDeviceID);
				me.VduScreenConfig = raw.VduScreenConfig;
				me.VduOrderTimeout = raw.VduOrderTimeout;
				me.LangID = new DbKey.LangID(raw.LangID);
				me.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(raw.KdsOrderDeviceParamsID);
				me.PrimaryType = raw.PrimaryType;
				me.PrimaryID = raw.PrimaryID;
				me.BackupType = raw.BackupType;
				me.BackupID = raw.BackupID;
				me.LineFeedsBeforeOrder = raw.LineFeedsBeforeOrder;
				me.LineFeedsAfterOrder = raw.LineFeedsAfterOrder;
				me.DOMType = raw.DOMType;
				me.CustomName = raw.CustomName;
				me.PmcRedirectOrderDeviceID = raw.PmcRedirectOrderDeviceID;
				me.PmcOptionBits = new Bits(raw.PmcOptionBits);
				me.Lang2ID = new DbKey.LangID(raw.Lang2ID);
				me.Lang3ID = new DbKey.LangID(raw.Lang3ID);
				me.SecondaryBackupID = raw.SecondaryBackupID;
				me.CondimentSortType = raw.CondimentSortType;
                me.MenuItemPrintingType = raw.MenuItemPrintingType;
			}
			else
			{
				throw new Elmetor.PosCore.DataStore.DataStoreFailedException(Elmetor.PosCore.DataStore.DataStoreStatus.PartNotFound, "ORDER_DEVICE", Elmetor.PosCore.DataStore.RawFileType.ORDER_DEVICE);
			}
			return me;
		}

		#region Calculated Fields

		/// <summary>
		/// This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool ConsolidateCondimentsOnDifferentSeats
		{
			get
			{
				Elmetor.PosCore.Common.SortType SortType = (Elmetor.PosCore.Common.SortType)(this.SortType + 1 >> 1);
				return this.PrintSeatNumbers && SortType != Elmetor.PosCore.Common.SortType.PrintGroup;
			}
		}

		/// <summary>
		/// This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintTheSeatNextToTheDetailElement
		{
			get
			{
				bool SortOrg = (this.SortType & 1) != 0;
				return this.PrintSeatNumbers && !SortOrg;
			}
		}

		/// <summary>
		/// This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSeatTitle
		{
			get
			{
				if (this.SortType == 0)
				{
					return false;
				}
				Elmetor.PosCore.Common.SortType SortType = (Elmetor.PosCore.Common.SortType)(this.SortType + 1 >> 1);
				bool SortOrg = (this.SortType & 1) != 0;
				return (this.PrintSeatNumbers && SortType == Elmetor.PosCore.Common.SortType.PrintGroup && SortOrg) || (this.PrintSeatNumbers && SortType != Elmetor.PosCore.Common.SortType.PrintGroup);
			}
		}

		/// <summary>
		/// Bit 1: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintTransName
		{
			get
			{
				return this.OptionBits.CheckBit(1);
			}
		}

		/// <summary>
		/// Bit 2: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSeatLineInRed
		{
			get
			{
				return this.OptionBits.CheckBit(2);
			}
		}

		/// <summary>
		/// Bit 3: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintDopplebon
		{
			get
			{
				return this.OptionBits.CheckBit(3);
			}
		}

		/// <summary>
		/// Bit 4: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintDopSummary
		{
			get
			{
				return this.OptionBits.CheckBit(4);
			}
		}

		/// <summary>
		/// Bit 5: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool NoPromptForBackup
		{
			get
			{
				return this.OptionBits.CheckBit(5);
			}
		}

		/// <summary>
		/// Bit 6: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSeatNumbers
		{
			get
			{
				return this.OptionBits.CheckBit(6);
			}
		}

		/// <summary>
		/// Bit 7: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintRvc
		{
			get
			{
				return this.OptionBits.CheckBit(7);
			}
		}

		/// <summary>
		/// Bit 8: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PartialCut
		{
			get
			{
				return this.OptionBits.CheckBit(8);
			}
		}

		/// <summary>
		/// Bit 9: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool VoidLine
		{
			get
			{
				return this.OptionBits.CheckBit(9);
			}
		}

		/// <summary>
		/// Bit 10: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool HiliteCndmnt
		{
			get
			{
				return this.OptionBits.CheckBit(10);
			}
		}

		/// <summary>
		/// Bit 11: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintBothNames
		{
			get
			{
				return this.OptionBits.CheckBit(11);
			}
		}

		/// <summary>
		/// Bit 12: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool WrapCndmnts
		{
			get
			{
				return this.OptionBits.CheckBit(12);
			}
		}

		/// <summary>
		/// Bit 13: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintInfoBeforeHdr
		{
			get
			{
				return this.OptionBits.CheckBit(13);
			}
		}

		/// <summary>
		/// Bit 14: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintInfoAfterHdr
		{
			get
			{
				return this.OptionBits.CheckBit(14);
			}
		}

		/// <summary>
		/// Bit 15: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintInfoAfterTrlr
		{
			get
			{
				return this.OptionBits.CheckBit(15);
			}
		}

		/// <summary>
		/// Bit 16: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSecondaryItems
		{
			get
			{
				return this.OptionBits.CheckBit(16);
			}
		}

		/// <summary>
		/// Bit 17: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool BroadcastSecondaryItems
		{
			get
			{
				return this.OptionBits.CheckBit(17);
			}
		}

		/// <summary>
		/// Bit 18: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSecondaryHeader
		{
			get
			{
				return this.OptionBits.CheckBit(18);
			}
		}

		/// <summary>
		/// Bit 19: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSecondaryItemsInRed
		{
			get
			{
				return this.OptionBits.CheckBit(19);
			}
		}

		/// <summary>
		/// Bit 20: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool SuppressBlankLines
		{
			get
			{
				return this.OptionBits.CheckBit(20);
			}
		}

		/// <summary>
		/// Bit 21: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool ExcludeVoidedItems
		{
			get
			{
				return this.OptionBits.CheckBit(21);
			}
		}

		/// <summary>
		/// Bit 22: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool IntersperseLanguages
		{
			get
			{
				return this.OptionBits.CheckBit(22);
			}
		}

		/// <summary>
		/// Bit 23: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintComboFlag
		{
			get
			{
				return this.OptionBits.CheckBit(23);
			}
		}

		/// <summary>
		/// Bit 24: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintCourseHeader
		{
			get
			{
				return this.OptionBits.CheckBit(24);
			}
		}

		/// <summary>
		/// Bit 25: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintPrefixOnSeparateLine
		{
			get
			{
				return this.OptionBits.CheckBit(25);
			}
		}

		/// <summary>
		/// Bit 26: This field is for internal use by the console engine - not the menu designer.
		/// </summary>
		public bool PrintSingleWide
		{
			get
			{
				return this.OptionBits.CheckBit(26);
			}
		}
        /// <summary>
        /// Redirect Order Device flag..
        /// </summary>
        public bool TempRedirectActive
        {
            get
            {
                return PmcOptionBits.CheckBit(1);
            }
            set
            {
                if (value == true)
                {
                    PmcOptionBits.SetBit(1);
                }
                else
                {
                    PmcOptionBits.ResetBit(1);
                }
            }
        }

		#endregion Calculated Fields
        /// <summary>
        /// Function to check whether printer
        /// </summary>
        /// <returns>true is printer else false</returns>
        public bool IsPrinter()
        {
            return IsPrinter(this.PrimaryType);
        }

        /// <summary>
        /// Function to check whether KDS
        /// </summary>
        /// <returns>true is KDS else false</returns>
        public bool IsKds()
        {
            return IsKds(this.PrimaryType);
        }

        public bool IsLocalPrinter()
        {
            return this.OrdDvcType == (short)RemoteType.Local;
        }

        public void CopyFromKdsThemeOrderDevice(DbKdsThemeOrderDevice ktod)
        {
            if (!m_OrigValueOverrideByTheme)
            {
                m_OrigOrdDvcType = OrdDvcType;
                m_OrigPrimaryType = PrimaryType;
                m_OrigPrimaryID = PrimaryID;
                m_OrigSecondaryBackupID = SecondaryBackupID;
                m_OrigBackupID = BackupID;
                m_OrigDOMType = DOMType;
                m_OrigKdsOrderDeviceParamsID = KdsOrderDeviceParamsID;
                m_OrigRedirectOrderDeviceID = RedirectOrderDeviceID;
                m_OrigDistributionGroupID = DistributionGroup;
                m_OrigCondimentSortType = CondimentSortType;
            }
            OrdDvcType = ktod.OrdDvcType;
            PrimaryType = ktod.PrimaryType;
            PrimaryID = ktod.PrimaryID;
            SecondaryBackupID = ktod.SecondaryBackupID;
            BackupID = ktod.BackupID;
            DOMType = ktod.DOMType;
            KdsOrderDeviceParamsID = ktod.KdsOrderDeviceParamsID.Copy();
            RedirectOrderDeviceID = ktod.RedirectOrderDeviceID.Copy();
            DistributionGroup = (int)ktod.DistributionGroupID;
            CondimentSortType = ktod.CondimentSortType;
            m_OrigValueOverrideByTheme = true;
        }

        public void RestoreOrderDeviceOrigValue()
        {
            if (m_OrigValueOverrideByTheme)
            {
                OrdDvcType = m_OrigOrdDvcType;
                PrimaryType = m_OrigPrimaryType;
                PrimaryID = m_OrigPrimaryID;
                SecondaryBackupID = m_OrigSecondaryBackupID;
                BackupID = m_OrigBackupID;
                DOMType = m_OrigDOMType;
                KdsOrderDeviceParamsID = m_OrigKdsOrderDeviceParamsID;
                RedirectOrderDeviceID = m_OrigRedirectOrderDeviceID;
                DistributionGroup = m_OrigDistributionGroupID;
                CondimentSortType = m_OrigCondimentSortType;
                m_OrigValueOverrideByTheme = false;
            }

        }
	}
}
