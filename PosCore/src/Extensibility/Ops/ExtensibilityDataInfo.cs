using System;
using Elmetor.PosCore;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Class used to display/ update the Extensibility Data Details for a given check.
    /// Pass this class to the InsertExtensibilityData(), SetExtensibilityData() functions. Use the return value from
    /// these functions in OpsFileEventArgs.Detail.
    /// </summary>
    [APIIgnoreClass()]
    public class ExtensibilityDataInfo
    {
        /// <summary>
        /// The value of ExtensibilityDataType that is required when an Extensibility Data Detail item
        /// must be posted to the OPS data center database.
        /// </summary>
        private const string DataTypeValueRequiredForMyElmetorPosting = "System.String";

        /// <summary>
        /// Flag that indicates the data should be encrypted and decrypted when set/retrieved.  
        /// 
        /// Reference member documentation before using.
        /// </summary>
        public bool Encrypt;

        /// <summary>
        /// The Name field of the Extensibility data detail. This is a user identifiable string.
        /// length for this field is  db.sizeof(C_DTL.EXT_NAME)
        /// </summary>
        public String Name;

        /// <summary>
        /// The ExtensibilityDataName field of the Extensibility data detail. Application developers
        /// use this string to uniquely identify their data. Two calls to InsertExtensibilityData() or
        /// SetExtensibilityData() with the same value for ExtensibilityDataName overwrites earlier data associated 
        /// with the overlapping String. Applications cannot use each others ExtensibilityDataName field. This is
        /// enforced by requiring applications to set the ExtensibilityDataName to include their Name by setting
        /// a pre-defined prefix (Or other custom constant).
        /// 
        /// The Length of this string is: db.sizeof(C_DTL.EXT_DATA_NAME)
        /// </summary>
        public String ExtensibilityDataName;

        /// <summary>
        /// The ExtensibilityDataType field of the Extensibility data detail.Ths is a user defined string.
        /// There are no restrictions on the content of this field.
        /// 
        /// The Length of this string is: db.sizeof(C_DTL.EXT_DATA_TYPE)
        /// </summary>
        public String ExtensibilityDataType;

        /// <summary>
        /// Controls what devices the information in the detail can be printed on. The length of this field
        /// is db.sizeof(C_DTL.PRINT_OPTIONS).
        /// </summary>
        public String PrintOptionBits;

        /// <summary>
        /// The data stored as a string. The maximum length of this string is: db.sizeof(C_DTL.ED_STRING)
        /// </summary>
        public String StringData;

        /// <summary>
        /// The data stored as a binary array. The maximum length of the array is: db.sizeof(C_DTL.ED_BINARY)
        /// </summary>
        public byte[] BinaryData;

        /// <summary>
        /// Base constructor.
        /// </summary>
        public ExtensibilityDataInfo(String strName, String strDataName, String strData)
        {
            // This constructor and the byte[] one each fill only one of StringData and BinaryData,
            // leaving the other null.
            Name = strName;
            ExtensibilityDataName = strDataName;
            StringData = strData;
            // The app name always comes from the current execution context, not from an argument.
            // It cannot be set later because its setter is private.
            ExtensibilityAppName = ExecutionContext.CurrentExecutionContext.Name;
        }

        /// <summary>
        /// Base constructor.
        /// </summary>
        public ExtensibilityDataInfo(String strName, String strDataName, byte[] data)
        {
            Name = strName;
            ExtensibilityDataName = strDataName;
            BinaryData = data;
            ExtensibilityAppName = ExecutionContext.CurrentExecutionContext.Name;
        }

        /// <summary>
        /// Constructor from an internal object.
        /// </summary>
        public ExtensibilityDataInfo(DbExtensibilityDataDetail data)
        {
            Encrypt = data.Encrypt;
            // Name is read through GetText(0L), while the other fields are copied as they stand.
            Name = data.Name.GetText(0L);
            ExtensibilityDataName = data.ExtensibilityDataName;
            ExtensibilityDataType = data.ExtensibilityDataType;
            ExtensibilityAppName = data.ExtensibilityAppName;
            PrintOptionBits = data.PrintOptionBits;
            StringData = data.StringData;
            BinaryData = data.BinaryData;
            // Reprocess and Encrypt are carried over only by this constructor. The other two
            // constructors leave them false.
            Reprocess = data.Reprocess;
        }

        /// <summary>
        /// Sets bits indicating that detail print on all order devices.
        /// </summary>
        public void SetPrintOnAllOrderDevices()
        {
            // Pads the bits to 40 first, so Substring(0, 8) cannot fail on a short or null string.
            InitPrintOptions();
            // Keeps bits 0 to 7 and sets bits 8 to 39 for all 32 order devices. Anything past 40
            // characters is dropped. Example: "01" becomes "01000000" followed by 32 '1's.
            PrintOptionBits = PrintOptionBits.Substring(0, 8) + new string('1', 32);
        }

        /// <summary>
        /// Sets bits indicating that the detail print on the display only.
        /// </summary>
        public void SetPrintOnDisplayOnly()
        {
            // The display-only setters replace the whole string, so order-device bits set earlier
            // are lost. The result is shorter than 40 characters until InitPrintOptions pads it.
            PrintOptionBits = "01";
        }

        /// <summary>
        /// Sets bits indicating that the detail prints on the customer receipt only.
        /// </summary>
        public void SetPrintOnCustomerReceiptOnly()
        {
            PrintOptionBits = "00001";
        }

        /// <summary>
        /// Sets bits indicating that the detail prints on the guest check only.
        /// </summary>
        public void SetPrintOnGuestCheckOnly()
        {
            PrintOptionBits = "0001";
        }

        /// <summary>
        /// Sets bits indicating that the detail prints just on the guest check or the customer receipt.
        /// </summary>
        public void SetPrintOnGuestCheckAndCustReceiptOnly()
        {
            PrintOptionBits = "00011";
        }

        /// <summary>
        /// Sets bits indicating that the detail prints on the display, guest check or the customer receipt.
        /// </summary>
        public void SetPrintOnDisplayGuestCheckAndCustReceiptOnly()
        {
            PrintOptionBits = "01011";
        }

        /// <summary>
        /// Sets bits indicating that the detail prints on the buffered output (order device) at the given
        /// index.
        /// </summary>
        /// <param name="orderDeviceNumber">
        /// The order device index where the detail should print. 
        /// The index must be between 1 and 32.
        /// </param>
        public void SetPrintOnOrderDevice(int orderDeviceNumber)
        {
            // Numbers outside 1 to 32 are ignored without any error, leaving PrintOptionBits
            // unchanged.
            if ((orderDeviceNumber >= 1) && (orderDeviceNumber <= 32))
            {
                // Order device 1 maps to bit 8, device 32 to bit 39.
                SetPrintOption(9 + orderDeviceNumber - 2);
            }
        }

        /// <summary>
        /// Sets bits indicating that the detail prints in inverse image on the
        /// buffered output.
        /// </summary>
        public void SetPrintToOrderDevicesInInverse()
        {
            // Bit 7 sits just before the first order-device bit (8). Existing bits are kept.
            SetPrintOption(7);
        }

        /// <summary>
        /// Sets only one bit.
        /// </summary>
        /// <param name="index">The index to set.</param>
        private void SetPrintOption(int index)
        {
            // After this, the length is at least 40, so any index from 0 to 39 splices safely.
            InitPrintOptions();
            // Replaces exactly one character and leaves the length unchanged. Example: index 8 on
            // forty '0's sets only the ninth character.
            PrintOptionBits = PrintOptionBits.Substring(0, index) + "1" + PrintOptionBits.Substring(index + 1);
        }

        /// <summary>
        /// Initialize the print opt bits.
        /// </summary>
        private void InitPrintOptions()
        {
            // Strings of 40 or more characters are left untouched. Shorter ones are right-padded
            // with '0', so existing bits keep their positions.
            if (PrintOptionBits == null)
            {
                // Create empty print options.
                PrintOptionBits = new string('0', 40);
            }
            else if (PrintOptionBits.Length < 40)
            {
                // Example: "00011" (5 characters) gets 35 '0's appended.
                int oldLength = PrintOptionBits.Length;
                // Fill in missing bits.
                PrintOptionBits += new string('0', 40 - oldLength);
            }
        }

        /// <summary>
        /// Determines if the data will be posted to OPS database.
        /// 
        /// Note: this gets and sets a flag in the extensibility data type, for use by OPS posting.
        /// This will get and set the appropriate member, so changes to the Data Type member are
        /// not overwritten. If you manually change the Data Type, please reset the flag in this
        /// member.
        /// </summary>
        public bool PostToMyElmetor
        {
            get
            {
                if (ExtensibilityDataType == null)
                {
                    return false;
                }

                // This is a substring test, so any type that merely contains "System.String" also
                // reads as true.
                return ExtensibilityDataType.Contains(DataTypeValueRequiredForMyElmetorPosting);
            }

            set
            {
                if (value)
                {
                    if (ExtensibilityDataType == null)
                    {
                        ExtensibilityDataType = DataTypeValueRequiredForMyElmetorPosting;
                    }
                    else if (!ExtensibilityDataType.Contains(DataTypeValueRequiredForMyElmetorPosting))
                    {
                        // Appends the marker, so any custom ExtensibilityDataType text is kept.
                        ExtensibilityDataType += DataTypeValueRequiredForMyElmetorPosting;
                    }
                }
                else
                {
                    if (ExtensibilityDataType != null)
                    {
                        if (ExtensibilityDataType.Contains(DataTypeValueRequiredForMyElmetorPosting))
                        {
                            // Removes only the marker, so other text in the type is kept.
                            // A null type stays null.
                            ExtensibilityDataType = ExtensibilityDataType.Replace(DataTypeValueRequiredForMyElmetorPosting, String.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the ExtensibilityAppName field of the Extensibility data detail. By default, this is the executable name.
        /// </summary>
        public string ExtensibilityAppName { get; private set; }

        /// <summary>
        /// Flag that indicates the data should be reprocessed.  
        /// 
        /// Reference member documentation before using.
        /// </summary>
        public bool Reprocess { get; set; }
    }
}
