namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Order method settings, read from the DTO_ORDER_METHOD_SETTING table. The table name differs
    /// from the class name, so lookups must use the table name.
    /// </summary>
    public class DbOrderMethod : DbRecordBase
    {
        #region Generated: 2013-12-05
        //SEMANTIC: compliant(2013-12-05)
        public DbKey.OrderMethodSettingID OrderMethodSettingID = new DbKey.OrderMethodSettingID();
        //SEMANTIC: compliant(2013-12-05)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //DTOParamID int CONSTRAINT ND_ORDER_METHOD_PARAMETER_ID NOT NULL,     
        public int DTOParamID;
        //Name Varchar(50),
        public DbStringEntry Name = new DbStringEntry();
        //OrderMethod int NOT NULL,
        public int OrderMethod;
        //FutureOrderMinDays smallint NOT NULL,
        public short FutureOrderMinDays;
        //FutureOrderMaxDays smallint NOT NULL,
        public short FutureOrderMaxDays;
        //OptionBits smallint NOT NULL,
        //    OptionBit[1] AllowFutureOrders --Allow future orders.
        //    OptionBit[2] Delivery -- Delivery order.
        //    OptionBit[3] Takeout -- Takeout order.
        //    OptionBit[4] Curbside -- Curbside order.
        //    OptionBit[5] RequireDeliveryFailureReason -- Require Delivery Failure Reason.
        //    OptionBit[6] KDSExpoDoneToPrep -- When all items are done at the Expo KDS station automatically determine whether to make the order ready.
        /// <summary>
        /// Allow future orders.
        /// </summary>
        public bool AllowFutureOrders { get { return OptionBits.CheckBit(1); } }
        /// <summary>
        /// Delivery order.
        /// </summary>
        public bool Delivery { get { return OptionBits.CheckBit(2); } }
        /// <summary>
        /// Takeout order.
        /// </summary>
        public bool Takeout { get { return OptionBits.CheckBit(3); } }
        /// <summary>
        /// Curbside order.
        /// </summary>
        public bool Curbside { get { return OptionBits.CheckBit(4); } }
        /// <summary>
        /// Require Delivery Failure Reason.
        /// </summary>
        public bool RequireDeliveryFailureReason { get { return OptionBits.CheckBit(5); } }
        /// <summary>
        /// When all items are done at the Expo KDS station automatically determine whether to make the order ready.
        /// </summary>
        public bool KDSExpoDoneToPrep { get { return OptionBits.CheckBit(6); } }
        /// <summary>
        /// Sized for the six flags AllowFutureOrders through KDSExpoDoneToPrep, in bit positions 1
        /// to 6. The properties above read it, even though it is declared after them.
        /// </summary>
        public Bits OptionBits = new Bits(6);
        //OrderConfirmationType int NOT NULL,
        // 1 = No Confirmation Required
        // 2 = Use Tender
        public int OrderConfirmationType;
        //UnpickedOrderAlert tinyint default 0 not null,
        public byte UnpickedOrderAlertTime;
        //DeviceIndex smallint not null, 
        public short DeviceIndex;
        //UnassignedAlert BooleanYNText NOT NULL DEFAULT 'N',
        public byte UnassignedAlertTime;
        //DefaultDeliveryQuoteTime smallint not null default 10,
        public short DefaultDeliveryQuoteTime;
        //ServiceChargeObjNum int NOT NULL
        public int ServiceChargeObjNum;
        /// <summary>
        /// Returned by GetObjectNumber. This field has no column comment.
        /// </summary>
        public int ObjectNumber;
        /// <summary>
        /// This field has no column comment. OrderConfirmationType 2 means Use Tender.
        /// </summary>
        public int ConfirmOrderTenderObjNum;
        #endregion

        #region Regenerated: 2014-11-26 
        /// <summary>
        /// Returns the ObjectNumber field as it was last set.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
                // Only DTO_ORDER_METHOD_SETTING maps here. ORDER_METHOD does not match. A null
                // argument throws.
                switch (args.ToUpper())
                {
                    default:
                        return false;
                    case "DTO_ORDER_METHOD_SETTING":
                        return true;
                }
        }
        #endregion
    }
}
