// Stand-in for the fingerprint device support library: the feature template a fingerprint reader produces.
namespace ELMETOR.ElmetorFingerPrintDeviceSupport
{
    public class FingerCellFeature
    {
    }
}
