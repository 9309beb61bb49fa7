/*
 * Holds one fingerprint feature object, which callers replace through UpdateFingerPrintFeature and
 * read through fingerFeature; the property returns null until the first update. The wrapper
 * derives from FingerCellFeature and adds only a public parameterless constructor.
 */
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ELMETOR.ElmetorFingerPrintDeviceSupport;
using System.Windows;
 
  

namespace Elmetor.PosCore.Common.Classes
{
    public class FingerPrintData
    {
        public FingerPrintData()
        {}

        public FingerPrintDataWrapper fingerFeature
        {
            get
            {
                return m_fcf;
            }
        }

        private FingerPrintDataWrapper m_fcf;

        public void UpdateFingerPrintFeature(FingerPrintDataWrapper data)
        {
            // The reference is stored as given, with no null check, so passing null clears the
            // feature.
            m_fcf = data;
        }
    }

    public class FingerPrintDataWrapper : FingerCellFeature
    {
        public FingerPrintDataWrapper()
        {}
    }

}
