/*
 * Turns one raw KDS_CONTROLLER row into a DbKdsController record. Its public fields mirror the row
 * column for column, ID columns are wrapped in their DbKey types, and the name is resolved through
 * the data store. Create is the only place these fields are filled, and it rejects any source
 * object that is not that row type. The boolean properties read single positions of OptionBits, so
 * they reflect the row only after Create has replaced the default bit set. ReloadFile and
 * ReferencesFile both work on the same KDS_CONTROLLER table name.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords {
    //**********************************************************************
    public class DbKdsController : DbRecordBase {
        public DbKey.KdsControllerID KdsControllerID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.DeviceID DeviceID;
        /// <summary>
        /// Default bit set built from 12; Create replaces it with one built from the row's
        /// OptionBits value, so the flag properties below match the row only after Create.
        /// </summary>
        public Bits OptionBits = new Bits(12);
        public int PrepSuborderWait;
        public short ProductionCountIncType;
        public short ProductionCountDecType;
        public short ExpoRecallAction;
        public int NumberOfZones;
        public int MaxItemsPerZone;
        public string PostFileName1;
        public string PostFileName2;
        public string PostFileName3;
        public int ItemStatusFiredColor;
        public int ItemStatusBumpedColor;
        public int ItemStatusSentColor;
        public int LayoutAlert1Color;
        public int LayoutAlert2Color;
        public int LayoutBackgroundColor;
        public int LayoutOrderSelectionColor;
        public int LayoutOrderBackgroundColor;
        public int LayoutVoidItemColor;
        public int LayoutCourse1ItemColor;
        public int ObjectNumber;
        /// <summary>
        /// Filled by Create through Initialize with the row's NameID rather than by assigning text;
        /// GetName returns this entry.
        /// </summary>
        public DbStringEntry Name;
        public int DbUpdateFrequency;
        public DbKey.ServiceID ServiceID;
        public int ItemStatusStartedColor;
        public int ItemSelectColor;
        public int ItemMarkColor;
        public int ItemRecallColor;
        public int ItemRecallableColor;
        public long AutoBumpTime;
        public long AutoBumpCheckCount;
        public DbKey.ServiceID BackupServiceID;
        public bool BackupIsActive;
        public string ExternalPostFile1;
        public string ExternalPostFile2;
        public string ExternalPostFile3;
        public string LangISOCode;

        //------------------------------------------------------
        public static void ReloadFile(DataStoreClient ds) {
            // Asks the data store to reload the table by the same name that ReferencesFile
            // matches.
            ds.ReloadFile("KDS_CONTROLLER");
        }

        //---------------------------------------------------------------------------
        public bool NoExpoPriorPrepDone {
            get {
                return (OptionBits.CheckBit(1));
            }
        }
        public bool DispNonAppAfterApp {
            get {
                return (OptionBits.CheckBit(2));
            }
        }
        public bool ExpoOnlyDisplayAsDone {
            get {
                return (OptionBits.CheckBit(4));
            }
        }
        public bool ItemStartedTimings {
            get {
                return (OptionBits.CheckBit(6));
            }
        }
        public bool IncludeThemeInTheDeviceName {
            get {
                return (OptionBits.CheckBit(7));
            }
        }
        public bool EnableLoadBalancing {
            get {
                return (OptionBits.CheckBit(8));
            }
        }
        public bool EnableAutoTakeover {
            get {
                return (OptionBits.CheckBit(9));
            }
        }
        public bool StartHidesOtherPreps {
            get {
                return (OptionBits.CheckBit(10));
            }
        }
        public bool NoDoneWhileOpenAtPos {
            get {
                return (OptionBits.CheckBit(11));
            }
        }
        public bool RecallToOriginalPosition {
            get {
                return (OptionBits.CheckBit(12));
            }
        }
        //------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // Upper-casing the argument makes the match case-insensitive, so "kds_controller" and
            // "KDS_CONTROLLER" both return true; a null argument throws NullReferenceException
            // from ToUpper.
            if (args.ToUpper() == "KDS_CONTROLLER") return true;

            return false;
        }

        //------------------------------------------------------
        public override int GetObjectNumber() { return ObjectNumber; }

        /// <summary>
        /// True tells callers that GetObjectNumber returns this record's ObjectNumber column.
        /// </summary>
        public override bool SupportsObjectNumber() { return true; }

        //------------------------------------------------------
        public override DbStringEntry GetName() { return Name; }

        public override bool SupportsName() { return true; }

        //------------------------------------------------------
        internal static DbKdsController Create(DataStoreClient ds, long kdsControllerID, object source) {

            // A new record on each call; nothing is cached here, so two calls with the same row
            // give two separate objects.
            DbKdsController record = new DbKdsController();

            // The pattern match both checks the type and binds the row; a null source or any other
            // record type goes to the else branch.
            if (source is RawRecords.KDS_CONTROLLER row) {
                record.KdsControllerID = new DbKey.KdsControllerID(row.KdsControllerID);
                record.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                record.DeviceID = new DbKey.DeviceID(row.DeviceID);
                // Replaces the default bit set with the one built from the stored value, which
                // every flag property reads.
                record.OptionBits = new Bits(row.OptionBits);
                record.PrepSuborderWait = row.PrepSuborderWait;
                record.ProductionCountIncType = row.ProductionCountIncType;
                record.ProductionCountDecType = row.ProductionCountDecType;
                record.ExpoRecallAction = row.ExpoRecallAction;
                record.NumberOfZones = row.NumberOfZones;
                record.MaxItemsPerZone = row.MaxItemsPerZone;
                record.PostFileName1 = row.PostFileName1;
                record.PostFileName2 = row.PostFileName2;
                record.PostFileName3 = row.PostFileName3;
                record.ItemStatusFiredColor = row.ItemStatusFiredColor;
                record.ItemStatusBumpedColor = row.ItemStatusBumpedColor;
                record.ItemStatusSentColor = row.ItemStatusSentColor;
                record.LayoutAlert1Color = row.LayoutAlert1Color;
                record.LayoutAlert2Color = row.LayoutAlert2Color;
                record.LayoutBackgroundColor = row.LayoutBackgroundColor;
                record.LayoutOrderSelectionColor = row.LayoutOrderSelectionColor;
                record.LayoutOrderBackgroundColor = row.LayoutOrderBackgroundColor;
                record.LayoutVoidItemColor = row.LayoutVoidItemColor;
                record.LayoutCourse1ItemColor = row.LayoutCourse1ItemColor;
                record.ObjectNumber = row.ObjectNumber;
                // Name is resolved through the data store from NameID instead of being copied as a
                // string.
                record.Name.Initialize(ds, row.NameID);
                record.DbUpdateFrequency = row.DbUpdateFrequency;
                record.ServiceID = new DbKey.ServiceID(row.ServiceID);
                record.ItemStatusStartedColor = row.ItemStatusStartedColor;
                record.ItemSelectColor = row.ItemSelectColor;
                record.ItemMarkColor = row.ItemMarkColor;
                record.ItemRecallColor = row.ItemRecallColor;
                record.ItemRecallableColor = row.ItemRecallableColor;
                record.AutoBumpTime = row.AutoBumpTime;
                record.AutoBumpCheckCount = row.AutoBumpCheckCount;
                // Wrapped the same way as ServiceID; BackupIsActive is copied on its own and is
                // not derived from this key.
                record.BackupServiceID = new DbKey.ServiceID(row.BackupServiceID);
                record.BackupIsActive = row.BackupIsActive;
                record.ExternalPostFile1 = row.ExternalPostFile1;
                record.ExternalPostFile2 = row.ExternalPostFile2;
                record.ExternalPostFile3 = row.ExternalPostFile3;
                record.LangISOCode = row.LangISOCode;
            } else {
                // Raised for a wrong-typed or null source, with PartNotFound and the
                // KDS_CONTROLLER table as context, so no partly filled record is returned.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_CONTROLLER", RawFileType.KDS_CONTROLLER);
            }

            return record;
        }
    }
}
