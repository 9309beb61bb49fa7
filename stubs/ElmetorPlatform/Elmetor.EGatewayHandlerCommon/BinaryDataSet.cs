// Stand-in for the vendor's BinaryDataSet: an in-memory table (named columns, rows of values) with typed getters.
using System;
using System.Collections.Generic;
using System.Data;

namespace Elmetor.EGatewayHandlerCommon
{
    public class BinaryDataSet
    {
        private readonly string[] _columns;
        private readonly Type[] _types;
        private readonly List<object[]> _rows = new List<object[]>();

        public BinaryDataSet(string tableName, string[] columns, Type[] types)
        {
            TableName = tableName;
            _columns = columns;
            _types = types;
        }

        /// <summary>Copies the columns and rows of a DataTable.</summary>
        public BinaryDataSet(DataTable table)
        {
            TableName = table.TableName;
            _columns = new string[table.Columns.Count];
            _types = new Type[table.Columns.Count];
            for (int i = 0; i < _columns.Length; i++)
            {
                _columns[i] = table.Columns[i].ColumnName;
                _types[i] = table.Columns[i].DataType;
            }
            foreach (DataRow row in table.Rows)
            {
                _rows.Add(row.ItemArray);
            }
        }

        public string TableName { get; private set; }

        public int Rows { get { return _rows.Count; } }

        public int Columns { get { return _columns.Length; } }

        public string GetColumnName(int col) { return _columns[col]; }

        public Type GetColumnType(int col) { return _types[col]; }

        public void AddRow(object[] values)
        {
            if (values.Length != _columns.Length)
                throw new ArgumentException("Row has " + values.Length + " values, the set has " + _columns.Length + " columns");
            _rows.Add(values);
        }

        /// <summary>Column position of the name (case-insensitive), or -1 when the set has no such column.</summary>
        public int GetColIndexByName(string name)
        {
            for (int i = 0; i < _columns.Length; i++)
            {
                if (string.Equals(_columns[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public object[] GetRow(int row) { return _rows[row]; }

        public object GetValue(int row, int col) { return _rows[row][col]; }

        private int Col(string name)
        {
            int col = GetColIndexByName(name);
            if (col < 0)
                throw new ArgumentException("Column " + name + " is not in " + TableName);
            return col;
        }

        private static bool IsNull(object v) { return v == null || v is DBNull; }

        public int GetInt32(int row, int col) { return FastGetInt32(_rows[row], col); }
        public int GetInt32(int row, string col) { return GetInt32(row, Col(col)); }
        public long GetInt64(int row, int col) { return FastGetInt64(_rows[row], col); }
        public long GetInt64(int row, string col) { return GetInt64(row, Col(col)); }
        public short GetInt16(int row, int col) { object v = _rows[row][col]; return IsNull(v) ? (short)0 : Convert.ToInt16(v); }
        public short GetInt16(int row, string col) { return GetInt16(row, Col(col)); }
        public byte GetByte(int row, int col) { object v = _rows[row][col]; return IsNull(v) ? (byte)0 : Convert.ToByte(v); }
        public byte GetByte(int row, string col) { return GetByte(row, Col(col)); }
        public string GetString(int row, int col) { return FastGetString(_rows[row], col); }
        public string GetString(int row, string col) { return GetString(row, Col(col)); }
        public decimal GetDecimal(int row, int col) { object v = _rows[row][col]; return IsNull(v) ? 0m : Convert.ToDecimal(v); }
        public decimal GetDecimal(int row, string col) { return GetDecimal(row, Col(col)); }
        public float GetSingle(int row, int col) { object v = _rows[row][col]; return IsNull(v) ? 0f : Convert.ToSingle(v); }
        public float GetSingle(int row, string col) { return GetSingle(row, Col(col)); }
        public DateTime GetDateTime(int row, int col) { object v = _rows[row][col]; return IsNull(v) ? DateTime.MinValue : Convert.ToDateTime(v); }
        public DateTime GetDateTime(int row, string col) { return GetDateTime(row, Col(col)); }
        public byte[] GetBytes(int row, int col) { return FastGetBytes(_rows[row], col); }
        public byte[] GetBytes(int row, string col) { return GetBytes(row, Col(col)); }

        public bool GetBoolean(int row, int col)
        {
            object v = _rows[row][col];
            if (IsNull(v)) return false;
            string s = v as string;
            if (s != null) return s == "1" || s.Equals("T", StringComparison.OrdinalIgnoreCase) || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToBoolean(v);
        }
        public bool GetBoolean(int row, string col) { return GetBoolean(row, Col(col)); }

        public int FastGetInt32(object[] row, int col) { object v = row[col]; return IsNull(v) ? 0 : Convert.ToInt32(v); }
        public long FastGetInt64(object[] row, int col) { object v = row[col]; return IsNull(v) ? 0L : Convert.ToInt64(v); }
        public string FastGetString(object[] row, int col) { object v = row[col]; return IsNull(v) ? null : Convert.ToString(v); }

        public byte[] FastGetBytes(object[] row, int col)
        {
            object v = row[col];
            if (IsNull(v)) return null;
            byte[] b = v as byte[];
            return b ?? Convert.FromBase64String(Convert.ToString(v));
        }
    }
}
