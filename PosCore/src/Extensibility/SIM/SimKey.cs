/*
 * Holds a scripting key in one of two forms: a numeric type:number pair, or a command string
 * followed by keyword:value fields separated by the 0x1C character. Initialize parses a key string
 * into one of these forms. GetKeyString builds a string back from the current state. GetValue
 * reads one parsed field by its keyword.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.Ops;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Encapsulates a key that is used in the ISL scripting system.
    /// SimKey is an internal, and has no concept of highlighting etc.
    /// </summary>
    internal class SimKey
    {
        private int mKeyType;
        private int mKeyNumber;
        private string mCommand;

        /// <summary>
        /// Holds the keyword fields taken from a command key string, keyed by lowercase keyword.
        /// ParseKeyString stores only n, a, i, t and d here.
        /// </summary>
        private Dictionary<string, string> mFields = new Dictionary<string, string>();

        public int KeyType
        {
            get
            {
                return mKeyType;
            }

            set
            {
                mKeyType = value;
            }
        }

        public int KeyNumber
        {
            get
            {
                return mKeyNumber;
            }

            set
            {
                mKeyNumber = value;
            }
        }

        public string Command
        {
            get
            {
                return mCommand;
            }

            set
            {
                mCommand = value;
            }
        }

        public SimKey() {}

        public SimKey(string command)
        {
            mCommand = command;
        }

        public SimKey(int type, int number)
        {
            this.mKeyType = type;
            this.mKeyNumber = number;
        }

        public void Initialize(string KeyStr)
        {
            ParseKeyString(KeyStr);
        }

        /// <summary>
        /// The key is trimmed and lowercased before lookup, so " N " finds the field stored under
        /// "n". A null, empty or unknown key gives an empty string.
        /// </summary>
        public string GetValue(string key)
        {
            if ((key != null) &&
                key.Length > 0 &&
                this.mFields.ContainsKey(key.Trim().ToLower()))
            {
                return this.mFields[key.Trim().ToLower()];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The numeric form is used only when both type and number are positive; for example, type
        /// 1 and number 5 give "1:5". Otherwise the command is written, then each field as 0x1C
        /// plus keyword:value, in the dictionary's enumeration order.
        /// </summary>
        public string GetKeyString()
        {
            if (mKeyType > 0 && mKeyNumber > 0)
            {
                return mKeyType + ":" + mKeyNumber;
            }
            else
            {
                StringBuilder strb = new StringBuilder();
                strb.Append(mCommand);

                foreach (string strKey in this.mFields.Keys)
                {
                    strb.Append('\u001C');
                    strb.Append( strKey + ":" + this.mFields[strKey]);
                }

                return strb.ToString();
            }
        }

        /// <summary>
        /// A null or empty string changes nothing. A leading digit selects the numeric form, so
        /// "3:12" gives type 3 and number 12. Without a colon nothing is set, and parts that aren't
        /// numbers become 0 through ConvertStringToInt.
        /// </summary>
        private void ParseKeyString(string keyStr) 
        {
            if (keyStr == null || keyStr.Length == 0)
            {
                return;
            }
            
            if (Char.IsDigit(keyStr[0]))
            {
                int colonIndex = keyStr.IndexOf(':');
                if (colonIndex > 0)
                {
                    mKeyType = Utilities.ConvertStringToInt(keyStr.Substring(0, colonIndex));
                    mKeyNumber = Utilities.ConvertStringToInt(keyStr.Substring(colonIndex+1, keyStr.Length-(colonIndex+1)));
                }
            }
            else // assume it is a command key
            {
                // Fragment 0 is the command. Later fragments with no colon after their first
                // character are ignored.
                string[] strKeyFragments = keyStr.Split('\u001C');

                if (strKeyFragments.Length > 0 )
                {
                    mCommand = strKeyFragments[0];
                }
                if(strKeyFragments.Length > 1 )
                {
                    for (int i = 1; i < strKeyFragments.Length; i++)
                    {
                        string strKeyFragment = strKeyFragments[i];

                        int colonIndex = strKeyFragment.IndexOf(':');

                        if (colonIndex > 0)
                        {
                            string strKeyword = strKeyFragment.Substring(0, colonIndex);
                            string strKeywordValue = strKeyFragment.Substring(colonIndex + 1, strKeyFragment.Length - (colonIndex + 1));

                            // Keywords match without regard to case, the first occurrence of each
                            // keyword wins, and any other keyword is dropped. The value keeps
                            // everything after the first colon, so "N:a:b" stores "a:b" under "n".
                            if (strKeyword.ToLower().Equals("n") && !this.mFields.ContainsKey("n"))
                            {
                                this.mFields["n"] = strKeywordValue;
                            }
                            else if (strKeyword.ToLower().Equals("a") && !this.mFields.ContainsKey("a"))
                            {
                                this.mFields["a"] = strKeywordValue;
                            }
                            else if (strKeyword.ToLower().Equals("i") && !this.mFields.ContainsKey("i"))
                            {
                                this.mFields["i"] = strKeywordValue;
                            }
                            else if (strKeyword.ToLower().Equals("t") && !this.mFields.ContainsKey("t"))
                            {
                                this.mFields["t"] = strKeywordValue;
                            }
                            else if (strKeyword.ToLower().Equals("d") && !this.mFields.ContainsKey("d"))
                            {
                                this.mFields["d"] = strKeywordValue;
                            }
                        }
                    }
                }
            }
        }

    }
}
