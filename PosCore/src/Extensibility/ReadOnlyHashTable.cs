using System;
using System.Collections;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility
{
	/// <summary>
	/// Read Only hashtable
	/// </summary>
	public class ReadOnlyHashTable : Hashtable
	{
		/// <summary>
		/// The parameterless constructor leaves the table read-only from the start; SetReadOnly
		/// must be called before adding.
		/// </summary>
		public ReadOnlyHashTable()
        {
        }

		/// <summary>
		/// Creates a read only hashtable which allow to modify data
		/// during initialization.
		/// </summary>
		/// <param name="IsReadOnly"></param>
		public ReadOnlyHashTable(bool IsReadOnly) 
        {
            _IsReadOnly = IsReadOnly;
        }

        private bool _IsReadOnly = true;

        internal void SetReadOnly(bool readOnly)
        {
            _IsReadOnly = readOnly;
        }

        /// <summary>
        /// IsReadOnly
        /// </summary>
        public override bool IsReadOnly 
		{
			get { return _IsReadOnly; }
		}
		/// <summary>
		/// Add
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public override void Add(object key,object value) {if (_IsReadOnly) { throw new Exception(Text.PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.E_READONLY_HASH_ENTRY_CANNOTBE_SET)); } base.Add(key,value);	}
		/// <summary>
		/// Indexer
		/// </summary>
		/// <param name="key"></param>
		public override object this[object key] { get {return base[key];} set {if (_IsReadOnly) { throw new Exception(Text.PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.E_READONLY_HASH_ENTRY_CANNOTBE_SET)); } base[key] = value;}}
	} 
}
