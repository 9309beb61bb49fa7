/*
 * Maps the GMS parameter row stored for one hierarchy structure into a typed record object. Create
 * asks the DataStoreClient for the raw GMS_PARAMETER by hierarchy structure ID. It wraps the key
 * values in DbKey types and the option value in a Bits object, and copies the other columns
 * straight across. When no row is found, Create returns an unfilled record rather than null. The
 * boolean properties read single positions from OptionBits, and ReferencesFile lets callers match
 * a command-property argument against this file's mnemonic.
 */
using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Ars;
using POSCommonClasses.ErrorHandling;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Mapping class for RVC_STRUC_GMS_PARAMETER
    /// </summary>
    public class DbRvcGMSParameter : DbRecordBase
    {
        /// <summary>
        /// Create wraps the key values from the raw row in their DbKey types; when no row is found,
        /// these fields stay at their field defaults.
        /// </summary>
        public DbKey.GMSParamID GMSParamID;
        public DbKey.HierStrucID HierStrucID;
        public bool IsEnabled;
        public string TableSelectImageName;
        public string TableDirtyImageName;
        public string TableSeatedImageName;
        public string TableOccupiedImageName;
        public string TablePrintedImageName;
        public string TablePaidImageName;
        public string TableParentImageName;
        public string TableChildImageName;
        public string TableClosedImageName;
        public string TableReservedImageName;
        public string TableUserSuggestedImageName;
        public string TableSysSuggestedImageName;
        public string HostAreaImageName;
        public string LoyaltyModuleID;
        /// <summary>
        /// The initializer gives the option properties an object to read even when Create finds no
        /// raw row; otherwise the getters would dereference a null field.
        /// </summary>
        public Bits OptionBits = new Bits(14);
        public short AutoAbandonWaitlistDelay;
        public short ReservationToWaitlistDelay;
        /// <summary>
        /// Copied from the raw row as stored; Create does no ordering or range check between this
        /// value and MinConfirmationNumber.
        /// </summary>
        public long MaxConfirmationNumber;
        public long MinConfirmationNumber;
        public short MaxReservationNotice;
        public short MinReservationNotice;
        public string HighLightedTableImageName;
        public short PerMinWaitingPastQuoteWgt;
        public int WaitQuoteInterval;
        public short AutoResetPaidStatus;
        public short ServerUnavailableMinutes;

        /// <summary>
        /// Each option property reads one OptionBits position, numbered 1 to 14 in the order
        /// declared here, so the highest position read equals the 14 passed to the OptionBits
        /// initializer.
        /// </summary>
        public bool EnableGMSReason
        {
            get
            {
                // Opt 1
                return (OptionBits.CheckBit(1));
            }
        }
        public bool ForceReservationApproval
        {
            get
            {
                // Opt 2
                return (OptionBits.CheckBit(2));
            }
        }
        public bool CloseUnassignedTablesOnSectionLayoutActivation
        {
            get
            {
                // Opt 3
                return (OptionBits.CheckBit(3));
            }
        }
        public bool EnableMultipleAccountsOnCheck
        {
            get
            {
                // Opt 4
                return (OptionBits.CheckBit(4));
            }
        }
        public bool EnableGuestInformationChitPrinting
        {
            get
            {
                // Opt 5
                return (OptionBits.CheckBit(5));
            }
        }
        public bool EnableWaitlistChitPrinting
        {
            get
            {
                // Opt 6
                return (OptionBits.CheckBit(6));
            }
        }
        public bool UpdateTableOnKDSBumpEvent
        {
            get
            {
                // Opt 7
                return (OptionBits.CheckBit(7));
            }
        }
        public bool EnableSeatingToUnassignedTable
        {
            get
            {
                // Opt 8
                return (OptionBits.CheckBit(8));
            }
        }
        public bool EnableSeatingToUnavailabledTable
        {
            get
            {
                // Opt 9
                return (OptionBits.CheckBit(9));
            }
        }
        public bool IgnoreCoverCount
        {
            get
            {
                // Opt 10
                return (OptionBits.CheckBit(10));
            }
        }
        public bool EnableAlternateMaximumCoverCount
        {
            get
            {
                // Opt 11
                return (OptionBits.CheckBit(11));
            }
        }
        public bool EnableJoinSeatingCapacity
        {
            get
            {
                // Opt 12
                return (OptionBits.CheckBit(12));
            }
        }
        public bool EnableCreateEditButtons
        {
            get
            {
                // Opt 13
                return (OptionBits.CheckBit(13));
            }
        }
        /// <summary>
        /// This is the last option position, 14, which matches the size given to the OptionBits
        /// initializer.
        /// </summary>
        public bool EnableOfflineReservations
        {
            get
            {
                // Opt 14
                return (OptionBits.CheckBit(14));
            }
        }

        #region static methods

        /// <summary>
        /// This method is used to determine from the args of a command property if the ris command references a record in this
        /// file.
        /// </summary>
        /// <param name="args">
        /// 	  The args field from a command property table entry. 
        /// This should contain the file mnemonic of our file if it references the raw file.
        /// </param>
        /// <returns>
        /// true if the info in the command property table references this record file otherwise false.
        /// </returns>
        /// <seealso cref="S:Elmetor.PosCore.DataStore.Record" />
        public static bool ReferencesFile(string args)
        {
            // ToUpper makes the match case-insensitive, so "gms_parameter" and "Gms_Parameter"
            // both return true; args must not be null, since ToUpper is called on it directly.
            if (args.ToUpper() == "GMS_PARAMETER")
                return (true);
            else
                return false;
        }

        internal static DbRvcGMSParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcGMSParameter rec = new DbRvcGMSParameter();

            // The lookup goes by hierarchy structure ID, not by GMSParamID, so id must identify
            // the hierarchy node that owns the parameters.
            GMS_PARAMETER raw_rec = ds.Find_GMS_PARAMETER_By_HierStrucID(id);

            // When no row matches, every assignment is skipped and the caller gets a record with
            // default field values and the initializer's OptionBits.
            if (raw_rec != null)
            {
                rec.GMSParamID = new DbKey.GMSParamID(raw_rec.GMSParamID);
                rec.HierStrucID = new DbKey.HierStrucID(raw_rec.HierStrucID);
                // The scalar and string columns from IsEnabled to ServerUnavailableMinutes are
                // copied unchanged; Create applies no unit conversion or validation to them.
                rec.IsEnabled = raw_rec.IsEnabled;
                rec.TableSelectImageName = raw_rec.TableSelectImageName;
                rec.TableDirtyImageName = raw_rec.TableDirtyImageName;
                rec.TableSeatedImageName = raw_rec.TableSeatedImageName;
                rec.TableOccupiedImageName = raw_rec.TableOccupiedImageName;
                rec.TablePrintedImageName = raw_rec.TablePrintedImageName;
                rec.TablePaidImageName = raw_rec.TablePaidImageName;
                rec.TableParentImageName = raw_rec.TableParentImageName;
                rec.TableChildImageName = raw_rec.TableChildImageName;
                rec.TableClosedImageName = raw_rec.TableClosedImageName;
                rec.TableReservedImageName = raw_rec.TableReservedImageName;
                rec.TableUserSuggestedImageName = raw_rec.TableUserSuggestedImageName;
                rec.TableSysSuggestedImageName = raw_rec.TableSysSuggestedImageName;
                rec.HostAreaImageName = raw_rec.HostAreaImageName;
                rec.LoyaltyModuleID = raw_rec.LoyaltyModuleID;
                // A fresh Bits is built from the raw option value and replaces the initializer's
                // Bits(14), so the option properties now reflect the stored settings.
                rec.OptionBits = new Bits(raw_rec.OptionBits);
                rec.AutoAbandonWaitlistDelay = raw_rec.AutoAbandonWaitlistDelay;
                rec.ReservationToWaitlistDelay = raw_rec.ReservationToWaitlistDelay;
                rec.MaxConfirmationNumber = raw_rec.MaxConfirmationNumber;
                rec.MinConfirmationNumber = raw_rec.MinConfirmationNumber;
                rec.MaxReservationNotice = raw_rec.MaxReservationNotice;
                rec.MinReservationNotice = raw_rec.MinReservationNotice;
                rec.HighLightedTableImageName = raw_rec.HighLightedTableImageName;
                rec.PerMinWaitingPastQuoteWgt = raw_rec.PerMinWaitingPastQuoteWgt;
                rec.WaitQuoteInterval = raw_rec.WaitQuoteInterval;
                rec.AutoResetPaidStatus = raw_rec.AutoResetPaidStatus;
                rec.ServerUnavailableMinutes = raw_rec.ServerUnavailableMinutes;
            }

            return rec;
        }
        #endregion static methods

    }
}
