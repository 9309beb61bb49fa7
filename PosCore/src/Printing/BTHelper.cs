using System;
using System.Collections.Generic;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Printing
{
    //BTHelper class is used for modifying assigned printer 
    //configuration string using this method, because it has been called from 
    //many places from different environments such as POSCore, Config, and EGateway
    public static class BTHelper
    {
        //Bluetooth Hashtable, it's key is the Printer Number, and it's value is the
        //configuration string which it's based on the only thing that was modified.
        public static Dictionary<DataStore.DbRecords.DbKey.PrinterID, string> m_mapConfig;
        /// <summary>
        /// The map is shared by every caller in the process and lives until it ends; entries are
        /// never removed here.
        /// </summary>
        static BTHelper()
        {
            m_mapConfig = new Dictionary<DataStore.DbRecords.DbKey.PrinterID, string>();
        }
    

        /// <summary>
        /// A second call for the same printer overwrites the earlier string.
        /// </summary>
        public static void Add(DataStore.DbRecords.DbKey.PrinterID nID, string strConfig)
        {
            if (m_mapConfig.ContainsKey(nID))
                m_mapConfig[nID] = strConfig;
            else
                m_mapConfig.Add(nID, strConfig);
        }

        //Binding the configuration string to the printer.
        public static string GetConfiguration(DataStore.DbRecords.DbKey.PrinterID nID, string strExistingConfig)
        {
            // Falls back to the caller's string when no override was added for this printer.
            if (m_mapConfig.ContainsKey(nID))
                return m_mapConfig[nID];
            else
                return strExistingConfig;
        }


        /// <summary>
        /// The incoming column count is kept only when parsing finds no columns entry; a null
        /// string or a parse failure gives 32.
        /// </summary>
        public static int GetBluetoothNumberOfColumns(DataStore.DbRecords.DbPrinter printer,int BluetoothNOC)
        {
            // If printer is bluetooth type and it has a configuration string then check this string to set it's number of columns.
            if (printer.ConfigurationString != null)
            {
                // The Bluetooth configuration string could be like : BAUD=9600,Data Bits=8,Number of Columns=32,Stop Bits=1
                string[] str = printer.ConfigurationString.Split(',');
                try
                {
                    // A columns entry whose text after '=' is not an integer throws here, and the
                    // catch turns that into 32.
                    BluetoothNOC = BTHelper.ParsingBluetoothConfig(BluetoothNOC, str);
                }
                catch
                {
                    BluetoothNOC = 32; //Set a default value for NOC
                }
            }
            else
                BluetoothNOC = 32; // Set a default value for NOC

            return BluetoothNOC;
        }

        // When tring to parse the configuration string this function is important 
        // because there is no default place for Number of Columns value in the configuration string.
        public static int ParsingBluetoothConfig(int NumberOfColumns, string[] BluetoothConfig)
        {
            // Only split lengths 2 to 4 are searched; one entry or more than four keeps the value
            // passed in.
            if (BluetoothConfig.Length != 1)//If length is 1 it will return the given value of number of columns.
            {
                if (BluetoothConfig.Length == 2)//If length is 2 then we have to check a string combination
                {
                    if (BluetoothConfig[1].Contains("Columns"))//This part is corresponding to: Data Bits=8,Number of Columns=32 or File=Com1,	Number of Columns=32
                    {
                        NumberOfColumns = ParseColumnsValue(BluetoothConfig[1]);
                    }
                }
                else if (BluetoothConfig.Length == 3)//If length is 3 then we have to check another string combination
                {
                    // With three entries the third position is tried before the second.
                    if (BluetoothConfig[2].Contains("Columns"))//This part is corresponding to: BAUD=9600,Data Bits=8,Number of Columns=32
                    {
                        NumberOfColumns = ParseColumnsValue(BluetoothConfig[2]);
                    }
                    else if (BluetoothConfig[1].Contains("Columns"))//This part is corresponding to: File=Com1,	Number of Columns=32,Data Bits=8
                    {
                        NumberOfColumns = ParseColumnsValue(BluetoothConfig[1]);
                    }
                }
                else if (BluetoothConfig.Length == 4)//This will parse like this: BAUD=9600,Data Bits=8,Number of Columns=32,Stop Bits=1
                {
                    // With four entries the third entry is parsed without checking for "Columns",
                    // so any other key there throws and gives 32.
                    NumberOfColumns = ParseColumnsValue(BluetoothConfig[2]);
                }
            }
            return NumberOfColumns;
        }

        // Reads the value that follows the '=' of a "Number of Columns=32" entry.
        private static int ParseColumnsValue(string entry)
        {
            // With no '=' IndexOf gives -1, so the whole entry is parsed. For "Number of
            // Columns=32" this gives 32.
            return int.Parse(entry.Substring(entry.IndexOf('=') + 1));
        }
    }
}
