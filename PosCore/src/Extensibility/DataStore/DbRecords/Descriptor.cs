/*
 * Wraps revenue center descriptor rows as string entries that also carry their descriptor type,
 * and collects them by line number. Descriptors builds one Descriptor per new line number, and
 * each Descriptor binds itself to the row's string number and descriptor ID through the inherited
 * three-argument Initialize.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class Descriptor : DbStringEntry
    {
        public DescriptorTypes DescType { get { return (DescriptorTypes)m_DescType; } }

        private int m_DescType;

        internal void Initialize(DataStoreClient ds, DbRevenueCenterDescriptor record, DESCRIPTORS descriptor)
        {
            m_DescType = descriptor.DescType;
            Initialize(ds, descriptor.StringNumberID, descriptor.DescriptorID);
        }

        /// <summary>
        /// Formats the enum name with the raw number, such as "Name (5)"; an undefined value prints
        /// its number twice, since Enum.ToString falls back to the numeral.
        /// </summary>
        internal static string GetDescriptor(int descType)
        {
            DescriptorTypes pEnum = (DescriptorTypes)descType;
            string result = string.Format("{0} ({1})", pEnum.ToString(), descType.ToString());

            return result;
        }
    }

    public class Descriptors : SortedList<int, Descriptor>
    {
        internal void Initialize(DataStoreClient ds, DbRevenueCenterDescriptor record, List<DESCRIPTORS> list)
        {
            foreach(var entry in list)
            {
                // The first row for a line number wins; later rows with the same LineNumber are
                // skipped rather than making Add throw.
                if (!this.Keys.Contains(entry.LineNumber))
                {
                    Descriptor descriptor = new Descriptor();
                    descriptor.Initialize(ds, record, entry);
                    this.Add(entry.LineNumber, descriptor);
                }
            }
        }
    }
}
