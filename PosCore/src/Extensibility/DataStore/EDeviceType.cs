/*
 * Numbers device types 1 to 20 with no gaps and no member at 0, each name prefixed MDEV_.
 */
using System.Linq;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from source code file: Posi64.dll(DeviceConfigIO.cs)
    /// </summary>
    /// <remarks>
    /// Summary description for EDeviceType.
    /// </remarks>
    public enum EDeviceType 
    {
        MDEV_BarCodeReader              = 1,
        MDEV_CashDrawer                 = 2,
        MDEV_CustomerDisplay            = 3,
        MDEV_Display                    = 4,
        MDEV_MagStripeReader            = 5,
        MDEV_RollPrinter                = 6,
        MDEV_SlipPrinter                = 7,
        MDEV_Scale                      = 8,
        /// <summary>
        /// RollPrinterUnicode has its own value 9 rather than sharing RollPrinter's 6, so a
        /// comparison against MDEV_RollPrinter does not match it.
        /// </summary>
        MDEV_RollPrinterUnicode         = 9,
        MDEV_NorthAmericanLiquorDispensingSystem = 10,
        MDEV_LCDDisplay                 = 11,
        MDEV_SigCap                     = 12,
        MDEV_RFIDReader                 = 13,
        MDEV_ChangeDispenser            = 14,
        MDEV_FingerPrintReader          = 15,
        MDEV_OCB                        = 16,
        MDEV_PCD                        = 17,
        /// <summary>
        /// Mag stripe readers appear under three separate values, 5, 18 and 19, so a test for any
        /// reader kind must name each of them.
        /// </summary>
        MDEV_AudioJackMagStripeReader   = 18,
        MDEV_USBOrBluetoothMagStripReader = 19,
        MDEV_Pinpad                     = 20

    }
}
