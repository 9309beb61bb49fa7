/*
 * Defines bindable lookup entries and a generic list of them. LookupEntry raises PropertyChanged
 * from every property setter and formats itself as "number - name" or name alone. LookupBase<T>
 * adds bulk setters and maps the Active flags to and from a string of '1' and '0' characters in
 * list order, so the string's positions only line up while the list keeps the same entries in the
 * same order.
 */
namespace Elmetor.PosCore.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.ComponentModel;


    public class LookupEntry : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String name)
        {
            // The event is raised only when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private Int64 m_ID;
        public Int64 ID
        {
            get { return m_ID; }
            set { m_ID = value; OnPropertyChanged("ID"); }
        }

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; OnPropertyChanged("Name"); }
        }

        private int m_ObjectNumber;
        public int ObjectNumber
        {
            get { return m_ObjectNumber; }
            set { m_ObjectNumber = value; OnPropertyChanged("ObjectNumber"); }
        }

        private Object m_Tag;
        public Object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; OnPropertyChanged("Tag"); }
        }

        /// <summary>
        /// Nullable and false by default; GetActiveBits treats null the same as false.
        /// </summary>
        private bool? m_Active = false;
        public bool? Active
        {
            get { return m_Active; }
            set { m_Active = value; OnPropertyChanged("Active"); }
        }
        
        private bool m_FormatWithNumber = true;
        public bool FormatWithNumber
        {
            get { return m_FormatWithNumber; }
            set { m_FormatWithNumber = value; OnPropertyChanged("FormatWithNumber"); }
        }

        /// <summary>
        /// For example, with ObjectNumber 5 and Name "Bar" this returns "5 - Bar", or "Bar" when
        /// FormatWithNumber is false.
        /// </summary>
        public override string ToString()
        {
            if (FormatWithNumber)
            {
                return String.Format("{0} - {1}", ObjectNumber, Name);
            }
            return Name;
        }
    }


    /// <summary>
    /// The new() constraint lets Add build an entry of the concrete type T.
    /// </summary>
    public class LookupBase<T> : List<T> where T : LookupEntry, new()
    {
        public void SetFormatWithNumber(bool val)
        {
            foreach(LookupEntry entry in this)
            {
                entry.FormatWithNumber = val;
            }
        }

        public void Add(Int64 id, String name, int number, Object tag)
        {
            var entry = new T();
            entry.ID = id;
            entry.Name = name;
            entry.ObjectNumber = number;
            entry.Tag = tag;

            Add(entry);
        }

        public void SetActive(bool val)
        {
            foreach(LookupEntry entry in this)
            {
                entry.Active = val;
            }
        }

        /// <summary>
        /// One character per entry, in list order: Active true, null, false gives "100".
        /// </summary>
        public string GetActiveBits()
        {
            var bits = new StringBuilder();
            foreach (var entry in this) bits.Append((entry.Active == true) ? '1':'0');
            return bits.ToString();
        }

        /// <summary>
        /// Entries past the end of bits keep their state, and any character other than '1' sets
        /// false, so "1x" on three entries gives true, false and leaves the third unchanged.
        /// </summary>
        public void SetActiveBits(string bits)
        {
            int i = 0;
            // Where is evaluated lazily, so the predicate sees i after the loop body's increment
            // and stops matching once all characters are used.
            foreach (LookupEntry entry in this.Where((entry) => i < bits.Length))
            {
                entry.Active = (bits[i++] == '1');
            }
        }
    }

    public class Lookup : LookupBase<LookupEntry>
    {

    }

}
