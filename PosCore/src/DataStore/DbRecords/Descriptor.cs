/*
 * Holds one descriptor row of a revenue center: its type, ID, option bits, line number as reason
 * index, and a name resolved through DbStringEntry. Initialize copies these from a DESCRIPTORS
 * record. Every text accessor goes through the name's GetText, so translation and default-language
 * fallback follow DbStringEntry's rules.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Common.Classes;
using SimphonyUtilities.CallStack;
using CPCPlatform = SimphonyUtilities.CPCPlatform;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  public struct Descriptor : IXmlSerializable, ITranslatableString
  {
    #region globals
    // Data is based on DESCRIPTORS.BIN records, forced to match the DescType values in
    // DescriptorTypes enum. This is because there are non-BIN descriptors, like Reporting Category.
    private int m_DescType;
    private int m_DescID;
    private DbStringEntry mName;
    private string m_OptionBits;
    private int m_ReasonIndex;
    #endregion

    #region initialization
    internal void Initialize( DataStoreClient ds, DbRevenueCenterDescriptor record, DESCRIPTORS descriptor )
    {
      m_DescType = descriptor.DescType;
      m_DescID = descriptor.DescriptorID;
      // mName starts as a default DbStringEntry with no direct text, so after this call it
      // resolves by string number through ds.
      mName.Initialize( ds, descriptor.StringNumberID );
      m_OptionBits = descriptor.OptionBits;
      m_ReasonIndex = descriptor.LineNumber;
    }
    #endregion

    #region public methods
    /// <summary>
    /// Formats the enum name followed by the raw number in parentheses; a value with no
    /// DescriptorTypes member prints its number twice, as "5 (5)".
    /// </summary>
    internal static String GetDescriptor( int descType )
    {
      DescriptorTypes dt = (DescriptorTypes)descType;
      return string.Format( "{0} ({1})", dt.ToString(), descType.ToString() );
    }

    public override string ToString()
    {
      return string.Format( "{0} {1}", GetDescriptor( m_DescType ), base.ToString() );
    }
    #endregion

    #region properties
    public DescriptorTypes DescType { get { return (DescriptorTypes)m_DescType; } }
    public int DescID { get { return m_DescID; } }
    #endregion

    #region ITranslatableString
    internal DbStringEntry Name { get { return mName; } }

    public bool HasTranslation
    {
        get { return true; }
    }

    public string GetString( int languageId )
    {
        long langId = languageId;
        return mName.GetText(langId);
    }
    public string OptionBits { get { return m_OptionBits; } }
    public int ReasonIndex { get { return m_ReasonIndex; } }
    #endregion

    #region IXmlSerializable Members
    public XmlSchema GetSchema()
    {
      return ( null );
    }

    public void ReadXml( XmlReader reader )
    {
    }

    public void WriteXml( XmlWriter writer )
    {
      // The StringNumberID is written instead of the actual value because the
      // String version is not being translated besides the default language.
      writer.WriteString( mName.StringNumberID.ToString() );
    }

    /// <summary>
    /// Gives the same result as GetString; both pass the language to the name's GetText.
    /// </summary>
    public string GetText( int langId )
    {
        return GetString(langId);
    }
    #endregion
  }
}
