/*
 * Turns one raw DTO_ORDER_METHOD_SETTING row into a DbOrderMethod. The record holds keys, a name
 * resolved through the data store client, a 6-bit option set, future-order day limits, alert and
 * quote times, a device index and several object numbers. ReferencesFile claims the
 * DTO_ORDER_METHOD_SETTING file name. Create copies every column from the raw row. The six boolean
 * properties are computed from OptionBits on each read rather than stored. The base hooks are
 * overridden so callers can get this record's object number and name.
 */
#region

using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbOrderMethod : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Compares the upper-cased name with "DTO_ORDER_METHOD_SETTING", so any casing matches. A
        /// null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "DTO_ORDER_METHOD_SETTING")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Order Method Properties

        public DbKey.OrderMethodSettingID OrderMethodSettingID;
        public DbKey.HierStrucID          HierStrucID;
        /// <summary>
        /// DTOParamID is kept as a plain int, not a DbKey wrapper, so it gets none of the typing
        /// the other id fields have.
        /// </summary>
        public int                        DTOParamID;
        public int                        OrderMethod;
        /// <summary>
        /// Must exist before Create runs, because Create calls Initialize on it with ds and the raw
        /// NameID.
        /// </summary>
        public DbStringEntry              Name                       = new DbStringEntry();
        /// <summary>
        /// Six bits, one per property below: bit 1 AllowFutureOrders through bit 6
        /// KDSExpoDoneToPrep. Create replaces the default set with the raw bits.
        /// </summary>
        public Bits                       OptionBits                 = new Bits(6);
        public Boolean                    AllowFutureOrders          { get { return this.OptionBits.CheckBit(1); } }
        public Boolean                    Delivery                   { get { return this.OptionBits.CheckBit(2); } }
        public Boolean                    Takeout                    { get { return this.OptionBits.CheckBit(3); } }
        public Boolean                    Curbside                   { get { return this.OptionBits.CheckBit(4); } }
        public Boolean                    RequireDeliveryFailureReason { get { return this.OptionBits.CheckBit(5); } }
        public Boolean                    KDSExpoDoneToPrep          { get { return this.OptionBits.CheckBit(6); } }
        /// <summary>
        /// The day limits and the time fields are copied exactly as stored, keeping their raw short
        /// and byte widths.
        /// </summary>
        public short                      FutureOrderMinDays;
        public short                      FutureOrderMaxDays;
        public int                        OrderConfirmationType;
        public byte                       UnpickedOrderAlertTime;
        public short                      DeviceIndex;
        public byte                       UnassignedAlertTime;
        public short                      DefaultDeliveryQuoteTime;
        /// <summary>
        /// ServiceChargeObjNum and ConfirmOrderTenderObjNum hold object numbers as plain ints. They
        /// are not resolved to records here.
        /// </summary>
        public int                        ServiceChargeObjNum;
        public int                        ObjectNumber;
        public int                        ConfirmOrderTenderObjNum;

        /// <summary>
        /// Exposes ObjectNumber and Name through the base hooks, and both Supports methods return
        /// true.
        /// </summary>
        public override int GetObjectNumber() { return this.ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry  GetName() { return this.Name; }
        public override bool SupportsName() { return true; }

        #endregion

        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        /// <summary>
        /// The id is passed as a long, but the record itself is built only from source.
        /// </summary>
        internal static DbOrderMethod
        Create(
            DataStoreClient ds,
            long orderMethodSettingID,
            object source
            )
        {
            DbOrderMethod entity = new DbOrderMethod();

            if(source is DTO_ORDER_METHOD_SETTING)
            {
                DTO_ORDER_METHOD_SETTING rawRecord = (DTO_ORDER_METHOD_SETTING)source;
                entity.OrderMethodSettingID         = new DbKey.OrderMethodSettingID(rawRecord.OrderMethodSettingID);
                entity.HierStrucID                  = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.DTOParamID                   = rawRecord.DTOParamID;
                entity.OrderMethod                  = rawRecord.OrderMethod;
                entity.Name                        .Initialize(ds, rawRecord.NameID);
                entity.OptionBits                   = new Bits(rawRecord.OptionBits);
                entity.FutureOrderMinDays           = rawRecord.FutureOrderMinDays;
                entity.FutureOrderMaxDays           = rawRecord.FutureOrderMaxDays;
                entity.OrderConfirmationType        = rawRecord.OrderConfirmationType;
                entity.UnpickedOrderAlertTime       = rawRecord.UnpickedOrderAlertTime;
                entity.DeviceIndex                  = rawRecord.DeviceIndex;
                entity.UnassignedAlertTime          = rawRecord.UnassignedAlertTime;
                entity.DefaultDeliveryQuoteTime     = rawRecord.DefaultDeliveryQuoteTime;
                entity.ServiceChargeObjNum          = rawRecord.ServiceChargeObjNum;
                entity.ObjectNumber                 = rawRecord.ObjectNumber;
                entity.ConfirmOrderTenderObjNum     = rawRecord.ConfirmOrderTenderObjNum;
            }
            else
            {
                // Null or a wrong source type is reported as PartNotFound on
                // DTO_ORDER_METHOD_SETTING.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "DTO_ORDER_METHOD_SETTING",
                    RawFileType.DTO_ORDER_METHOD_SETTING
                    );
            }

            return entity;
        }

        #endregion
    }

    #endregion
}
