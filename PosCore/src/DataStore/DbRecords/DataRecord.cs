using System;

using Elmetor.EGateway;
using Elmetor.PosCore.DataStore.PosDataStore;
using Elmetor.PosCore.Commands;
using Elmetor.PosCore.Remaps;
using Elmetor.PosCore.Promotions;
using Elmetor.PosCore.UDF;
using Elmetor.PosCore.Modifiers;
using Elmetor.PosCore.Loyalty;
using Elmetor.PosCore.Lodging;
using Elmetor.PosCore.Orders;
using Elmetor.PosCore.Targeting;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.TriggerEvents;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.FA;
using Elmetor.PosCore.DataStore.TransactionPosting;
using Elmetor.PosCore.Menus;
using Elmetor.PosCore.FTF;
using Elmetor.PosCore.SpecialPaymentMethods;
using Elmetor.PosCore.Trainings;
using Elmetor.PosCore.RVC;
using Elmetor.PosCore.Foods;
using Elmetor.PosCore.Attributes;
using Elmetor.PosCore.Macros;
using Elmetor.PosCore.ECommerce;
using Elmetor.PosCore.CloseChecks;
using Elmetor.PosCore.FunctionalityEnableKeys;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region "VOID DATA"

    /// <summary>
    /// Holds who authorized a void and why; VoidReason is created up front so it is never null
    /// after construction.
    /// </summary>
    internal class VoidDataBase
    {
        public DbKey.EmployeeID AuthorizingEmployeeId;
        /// <summary>
        /// Zero until a caller assigns the authorizing employee's object number.
        /// </summary>
        public Int64 AuthorizingEmployeeObjectNumber = 0;
        public DbVoidReason VoidReason;

        public VoidDataBase()
        {
            this.VoidReason = new DbVoidReason();
        }
    }
    #endregion

    /// <summary>
    /// Container class that identifies the Automatic Gratuity Definition and
    /// its taxes. This class also tells whether the definition is active or
    /// not. Also found here is a convenience function to set the whole structure
    /// and another to disable it.
    /// </summary>
    public class AutoGratutity
    {
        /// <summary>
        /// Starts as an empty definition so Definition is never null, even before Set is called.
        /// </summary>
        private DbServiceCharge mDefinition = new DbServiceCharge();
        /// <summary>
        /// Stays null until Set receives a tax class with a nonzero id, so callers of Taxes must
        /// handle null.
        /// </summary>
        private TaxRates mTaxRates;
        private bool mActive;

        /// <summary>
        /// Obtains the Automatic Gratuity Definition, as
        /// found in the <c>DbServiceCharge</c> class.
        /// </summary>
        public DbServiceCharge Definition
        {
            get
            {
                return mDefinition;
            }
        }
        /// <summary>
        /// Obtains the Taxes that apply to the Automatic
        /// Gratuity Definition.
        /// </summary>
        public TaxRates Taxes
        {
            get
            {
                return mTaxRates;
            }
        }

        /// <summary>
        /// Obtains whether the Automatic Gratuity is Active or not.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return mActive;
            }
        }

        /// <summary>
        /// Sets the Automatic Gratuity definition and all of its taxes and
        /// will Activate the definition if needed.
        /// </summary>
        /// <param name="autoSvc">The new automatic gratuity definition to
        /// use. If the Definition is <c>null</c> or has no ID, the gratuity
        /// is deactivated and the current definition is kept.</param>
        /// <param name="autoSvcTaxClass">The class that defines all of the
        /// taxes associated with the Automatic Gratuity.
        /// if the class is <c>null</c>, the existing tax structure will NOT
        /// be changed.</param>
        public void Set(DbServiceCharge autoSvc, DbTaxClass autoSvcTaxClass)
        {
            // A null charge or one whose SvcChgID is 0 deactivates the gratuity but leaves the
            // previous definition in place.
            if ((autoSvc == null) || (autoSvc.SvcChgID.Value == 0))
            {
                mActive = false;
            }
            else
            {
                mDefinition = autoSvc;
                mActive = true;
            }

            // Taxes are updated separately from activation: a valid tax class replaces the rates
            // even when the gratuity is being turned off, and a null or zero-id class leaves the
            // old rates unchanged.
            if ((autoSvcTaxClass != null) && (autoSvcTaxClass.TaxClassID.Value != 0))
            {
                mTaxRates = autoSvcTaxClass.Taxes;
            }			
        }

        /// <summary>
        /// Disables this structure so that gratuity is not calculated. Takes no other action.
        /// </summary>
        public void Disable()
        {
            // Only the flag changes; the definition and tax rates are kept for a later Set.
            mActive = false;
        }
    }
}
