/*
 * Declares an abstract query surface for tax amounts broken down by sales itemizer. Callers can
 * list the active itemizers and the applied tax rate indices, then read one tax amount per
 * itemizer and rate pair, or a per-itemizer total.
 */
using System.Xml.Serialization;

using ElmetorSystem;
using Elmetor.PosCore.Bll;
using Elmetor.PosCore.Presentation.Device;
using Elmetor.PosCore.PropertyBags;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Logging;
using Elmetor.PosCore.Hardware;

using Elmetor.PosCore.Extensibility.SIM.Core;

namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public abstract class CheckTaxDataBySalesItemizer
    {
        public abstract decimal GetTax(int salesItemizerIndex, int taxIndex);

        public abstract int[] GetActiveSalesItemizers();

        public abstract int[] GetAppliedTaxRateIndices();
        
        public abstract decimal GetTotalTaxBySalesItemizer(int salesItemizerIndex);
    }
}
