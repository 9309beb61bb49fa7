/*
 * Holds device type numbers starting at one, and option bit numbers for enterprise parameters,
 * extension applications and their contents.
 */
namespace Elmetor.PosCore.DataStore
{
	#region EDeviceType

	public enum EDeviceType
	{
		/// <summary>
		/// Starting at 1 means zero, the default value, matches no named device; the last member,
		/// MDEV_Pinpad, is 20.
		/// </summary>
		MDEV_BarCodeReader = 1,
		MDEV_CashDrawer,
		MDEV_CustomerDisplay,
		MDEV_Display,
		MDEV_MagStripeReader,
		MDEV_RollPrinter,
		MDEV_SlipPrinter,
		MDEV_Scale,
		MDEV_RollPrinterUnicode,
		MDEV_NorthAmericanLiquorDispensingSystem,
		MDEV_LCDDisplay,
		MDEV_SigCap,
		MDEV_RFIDReader,
		MDEV_ChangeDispenser,
		MDEV_FingerPrintReader,
		MDEV_OCB,
		MDEV_PCD,
		MDEV_AudioJackMagStripeReader,
		MDEV_USBOrBluetoothMagStripReader,
		MDEV_Pinpad
	}
	#endregion

	#region _DBP# Enums

	public enum EnterpriseParmOptions 
	{
		DisableClientAuthentication = 11
	}
	#endregion

	#region ExtensionApplication
	public enum ExtensionApplicationOptionBits
	{
		/// <summary>
		/// The values are consecutive numbers rather than single-bit masks; for example, 3 equals 1
		/// OR 2, so they cannot be combined as flags.
		/// </summary>
		DisableApplication = 1,
		AllowServiceOnApplicationServer = 2,
		AllowReloadOfScriptsWithDlls = 3,
		AllowRemoteDebuggingOutput = 4,
		PostToRnA = 5,
	}

	/// <summary>
	/// Bits representing options to a given ExtensionApplication Content
	/// </summary>
	public enum ExtensionApplicationContentOptionBits
	{
		DoNotLoadDLL = 1,
		MainSIMContent = 2,
		WriteDLLIntoHandlersDirectory = 3
	}

	#endregion
}
