// Stand-in for the vendor's data-store helper types: filters, subscription groups, batch arguments, callbacks, file structures.
using System;
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.DataStore
{
    public delegate void SubscribeProcessHandler(object source, SubscribeFileEventArgs args);

    public delegate void DataStoreEffectivityChangeCallback(DataStoreEffectivityItem item);

    public delegate void IDataStoreProgressCallback(string fileName);

    public delegate void RunGenericHandler();

    /// <summary>A file whose effective rows changed (effectivity date reached).</summary>
    public class DataStoreEffectivityItem
    {
        public DataStoreEffectivityItem(string fileName, long hierStrucID)
        {
            FileName = fileName;
            HierStrucID = hierStrucID;
        }

        public string FileName { get; private set; }
        public long HierStrucID { get; private set; }
    }

    /// <summary>Column = value conditions, all of which a row must meet.</summary>
    public class DataStoreFilter
    {
        public class Condition
        {
            public string Column;
            public TypeCode Type;
            public object Value;
        }

        private readonly List<Condition> _conditions = new List<Condition>();

        public DataStoreFilter()
        {
        }

        public DataStoreFilter(string column, TypeCode type, object value)
        {
            Add(column, type, value);
        }

        public void Add(string column, TypeCode type, object value)
        {
            _conditions.Add(new Condition { Column = column, Type = type, Value = value });
        }

        public IList<Condition> Conditions { get { return _conditions; } }

        /// <summary>True when the row meets every condition (values compared after conversion to the condition's type).</summary>
        public bool Matches(BinaryDataSet set, int row)
        {
            foreach (Condition c in _conditions)
            {
                int col = set.GetColIndexByName(c.Column);
                if (col < 0) return false;
                object v = set.GetValue(row, col);
                if (v == null || v is DBNull)
                {
                    if (c.Value != null) return false;
                    continue;
                }
                if (c.Value == null) return false;
                if (!Equals(Convert.ChangeType(v, c.Type), Convert.ChangeType(c.Value, c.Type))) return false;
            }
            return true;
        }
    }

    /// <summary>Files subscribed together under one hierarchy.</summary>
    public class SubscribeFileGroup
    {
        public SubscribeFileGroup(long hierStrucID)
        {
            HierStrucID = hierStrucID;
            Files = new List<string>();
        }

        public long HierStrucID { get; private set; }
        public List<string> Files { get; private set; }
    }

    /// <summary>What FinishBatch loads into memory and whom it tells.</summary>
    public class BatchArguments
    {
        public BatchArguments(string descriptor, int workstationID, long propertyHierStrucID, int rvcID = 0, int serviceID = 0)
        {
            Descriptor = descriptor;
            WorkstationID = workstationID;
            PropertyHierStrucID = propertyHierStrucID;
            RevCtrID = rvcID;
            ServiceID = serviceID;
        }

        public string Descriptor { get; private set; }
        public int WorkstationID { get; private set; }
        public long PropertyHierStrucID { get; private set; }
        public int RevCtrID { get; private set; }
        public int ServiceID { get; private set; }
        public bool RunEffectivityJob { get; set; }
        public List<string> FilesToUploadToMemory { get; set; }
        public IDataStoreProgressCallback Callback { get; set; }
        public bool QuickFirstUpdate { get; set; }
        public bool UploadToMemoryImmediately { get; set; }
    }
}

namespace Elmetor.DataStore.FileConstants
{
    /// <summary>Structures of the files the data stores hold; a file gets its schema ID when first loaded.</summary>
    public static class FileConstFinder
    {
        private class FileStruct : IDataStoreFileStruct
        {
            public string FileName { get; set; }
            public int SchemaID { get; set; }
        }

        private static readonly Dictionary<string, IDataStoreFileStruct> _files = new Dictionary<string, IDataStoreFileStruct>(StringComparer.OrdinalIgnoreCase);

        public static void Register(string fileName)
        {
            lock (_files)
            {
                if (!_files.ContainsKey(fileName))
                    _files.Add(fileName, new FileStruct { FileName = fileName, SchemaID = _files.Count + 1 });
            }
        }

        /// <summary>The file's structure, or null for a file no store knows.</summary>
        public static IDataStoreFileStruct Find(string fileName)
        {
            IDataStoreFileStruct s;
            lock (_files) { return _files.TryGetValue(fileName, out s) ? s : null; }
        }
    }
}
