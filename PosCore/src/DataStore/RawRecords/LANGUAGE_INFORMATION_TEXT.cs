using System;
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the LANGUAGE_INFORMATION_TEXT table.
	/// </summary>
	internal class LANGUAGE_INFORMATION_TEXT
	{
		/// <summary>
		/// Values come straight from the dataset row on each property access.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// The ID is read as 32-bit here, while HierStrucID is 64-bit.
		/// </summary>
		public int LanguageInformationTextID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int LangID { get { return m_bds.GetInt32(m_row, 2); } }
		public string TextType { get { return m_bds.GetString(m_row, 3); } }
		/// <summary>
		/// TextFile is read as raw bytes through GetBytes; each access calls the dataset again.
		/// </summary>
		public byte[] TextFile { get { return m_bds.GetBytes(m_row, 4); } }
		public string Description { get { return m_bds.GetString(m_row, 5); } }
		public bool IsTranslation { get { return m_bds.GetBoolean(m_row, 6); } }
		public int Version { get { return m_bds.GetInt32(m_row, 7); } }
		/// <summary>
		/// Column 8 is read as a DateTime, so the stored column type must match GetDateTime.
		/// </summary>
		public DateTime LastUpdatedDateTime { get { return m_bds.GetDateTime(m_row, 8); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public LANGUAGE_INFORMATION_TEXT(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}

	}
}
