/*
 * Maps one BinaryDataSet row to typed properties, ordinals 0 to 4, mixing Int16, Boolean and Int32
 * reads. Values are fetched from the data set on each access rather than held.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
  class DISTRIBUTION_GRP_ORDER_DEVICES
  {
    BinaryDataSet m_bds;
    int m_row;
    public int DistributionGroupID
    {
      get { return m_bds.GetInt32(m_row, 0); }
    }
    public short DeviceIndex
    {
      get { return m_bds.GetInt16(m_row, 1); }
    }
    public bool IsGroupPrimaryOfDevice
    {
      get { return m_bds.GetBoolean(m_row, 2); }
    }
    public bool IsGroupPrimaryOfKitchenTheme
    {
      get { return m_bds.GetBoolean(m_row, 3); }
    }
    public int LoadBalancePercentage
    {
      // The percentage is returned exactly as stored, as an int, with no range check applied here.
      get { return m_bds.GetInt32(m_row, 4); }
    }
    public DISTRIBUTION_GRP_ORDER_DEVICES(BinaryDataSet bds, int row)
    {
      m_bds = bds;
      m_row = row;
    }
  };
}
