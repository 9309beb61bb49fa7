// Stand-in for the payment framework: payable and configuration class hierarchy, and the payment configuration kept as XML files in a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Elmetor.Payment;

namespace Elmetor.LES.EGateway
{
    public partial class PaymentConfigCCBase : PaymentConfigBase { }
    public partial class LoadableCreditCardModuleConfigBase : PaymentConfigBase { }
    public partial class LoadablePmsModuleConfigBase : PaymentConfigBase { }
    public partial class LoadableDriverConfigBase : PaymentConfigBase { }
    public partial class LoadableCreditCardDriverConfigBase : LoadableDriverConfigBase { }
    public partial class LoadablePmsDriverConfigBase : LoadableDriverConfigBase { }
    public partial class LoadableCreditCardDeviceConfigBase : LoadableDriverConfigBase { }

    public partial class ElectronicCardPaymentBase : PayableTenderedBase
    {
        /// <summary>Clears the card data that must not be kept once the payment is recorded.</summary>
        public virtual void SecureSensitiveData() { }
    }

    public partial class PayableCCDebit : ElectronicCardPaymentBase
    {
        public enum ECommand { Authorize, Capture, Complete, Void, Refund }

        public override void SecureSensitiveData()
        {
            CVVNumber = String.Empty;
            PinBlock = String.Empty;
            AddressVerification = String.Empty;
        }
    }

    public partial class PayablePms : PayableBase { }

    public partial class PaymentAssembly
    {
        public PaymentAssembly() { }

        public PaymentAssembly(string path, string name)
        {
            Path = path;
            Name = name;
        }
    }

    public static partial class PaymentBase
    {
        /// <summary>Whether the type implements the interface of the given full name.</summary>
        public static bool ImplementsInterface(Type type, string interfaceFullName)
        {
            return type.GetInterfaces().Any(i => i.FullName == interfaceFullName);
        }
    }

    /// <summary>Writes and reads the payment configuration pieces as XML files in one folder.</summary>
    internal static class PaymentConfigFiles
    {
        public static string Folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PaymentConfig");

        public static bool Write(string fileName, object value)
        {
            try
            {
                Directory.CreateDirectory(Folder);
                using (var stream = File.Create(System.IO.Path.Combine(Folder, fileName)))
                {
                    new XmlSerializer(value.GetType()).Serialize(stream, value);
                }
                return true;
            }
            catch (Exception ex)
            {
                EGatewayHandlerCommon.LogUtils.LogException("Payment configuration: cannot write " + fileName, ex);
                return false;
            }
        }

        public static bool WriteEach<T>(IEnumerable<T> configs) where T : PaymentConfigBase
        {
            bool ok = true;
            if (configs != null)
                foreach (T c in configs) ok &= Write(c.Name + ".xml", c);
            return ok;
        }
    }

    public partial class PaymentConfig
    {
        private readonly List<PaymentConfigBase> mSavedConfigurations = new List<PaymentConfigBase>();

        /// <summary>Writes the module assembly list.</summary>
        public bool SaveModules()
        {
            return PaymentConfigFiles.Write("PaymentModules.xml", Assemblies ?? new PaymentAssembly[0]);
        }

        /// <summary>Writes each module configuration to its own file and remembers them.</summary>
        public bool SaveModuleConfigurations()
        {
            mSavedConfigurations.Clear();
            if (Configurations != null) mSavedConfigurations.AddRange(Configurations);
            return PaymentConfigFiles.WriteEach(Configurations);
        }

        private IEnumerable<PaymentConfigBase> KnownConfigurations()
        {
            return Configurations != null ? Configurations.Concat(mSavedConfigurations) : mSavedConfigurations;
        }

        public bool ContainsLoadablePaymentModuleConfigData()
        {
            return KnownConfigurations().Any(c => c is LoadableCreditCardModuleConfigBase || c is LoadablePmsModuleConfigBase);
        }

        public bool ContainsLoadableCreditCardModuleConfigData()
        {
            return KnownConfigurations().Any(c => c is LoadableCreditCardModuleConfigBase);
        }

        public IPaymentDriverConfig CreateNewPaymentDriverConfig()
        {
            return new PaymentDriverConfig();
        }

        public IPaymentDeviceConfig CreateNewPaymentDeviceConfig()
        {
            return new PaymentDeviceConfig();
        }
    }

    public class PaymentDriverConfig : IPaymentDriverConfig
    {
        public PaymentAssembly[] DriverAssemblies { get; set; }
        public LoadableDriverConfigBase[] DriverConfigurations { get; set; }

        public bool WriteDriverAssemblyListToFile()
        {
            return PaymentConfigFiles.Write("PaymentDrivers.xml", DriverAssemblies ?? new PaymentAssembly[0]);
        }

        public bool WriteAllDriverConfigurationsToFile()
        {
            return PaymentConfigFiles.WriteEach(DriverConfigurations);
        }
    }

    public class PaymentDeviceConfig : IPaymentDeviceConfig
    {
        public PaymentAssembly[] DeviceAssemblies { get; set; }
        public LoadableCreditCardDeviceConfigBase[] DeviceConfigurations { get; set; }

        public bool WriteDeviceAssemblyListToFile()
        {
            return PaymentConfigFiles.Write("PaymentDevices.xml", DeviceAssemblies ?? new PaymentAssembly[0]);
        }

        public bool WriteAllDeviceConfigurationsToFile()
        {
            return PaymentConfigFiles.WriteEach(DeviceConfigurations);
        }
    }
}

namespace Elmetor.Payment
{
    public partial class PayableTenderedBase : PayableBase { }

    public partial class PaymentVoucherData
    {
        public PaymentVoucherData() { }

        /// <summary>The voucher of a card payment: the voucher data its processing left in ResultData, if any.</summary>
        public PaymentVoucherData(Elmetor.LES.EGateway.PayableCCDebit payable)
        {
            var result = payable.ResultData as PaymentVoucherData;
            if (result == null) return;
            ExternalVoucherSecondCopy = result.ExternalVoucherSecondCopy;
            AuthAmount = result.AuthAmount;
            AuthCode = result.AuthCode;
            MaskedCardNumber = result.MaskedCardNumber;
            TenderMediaId = result.TenderMediaId;
            TenderMediaName = result.TenderMediaName;
            Version = result.Version;
        }
    }
}
