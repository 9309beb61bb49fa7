/*
 * Defines abstract read-only views of a check's taxes: one object per tax rate, carrying its
 * index, tax amount, exemption flag and whether any tax was applied, plus a container that reports
 * how many rates exist and returns them as an array.
 */
using System;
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
    public abstract class CheckTaxDataPerRate
    {
        public abstract int Index { get; }
        public abstract decimal Tax { get; }
        public abstract bool Exempt { get; }
        public abstract bool AnyApplied { get; }
    }

    [APIIgnoreClass]
    public abstract class CheckTaxData
    {
        public abstract int NumTaxRates { get; }

        public abstract CheckTaxDataPerRate[] GetTaxRateData();
    }
}
