/*
 * Adds classification checks to EDevice values: one numeric range test for order devices and two
 * single-value equality tests.
 */
using Elmetor.PosCore.Extensibility;

namespace Elmetor.PosCore.Common
{
    public static class  EDeviceExtensions
    {
        public static bool IsOrderDevice(this EDevice e)
        {
            // The inclusive range 9 to 40 covers 32 values, the same as NumOrderDevices; it tests
            // the raw number, so enum numbering matters.
            int de = (int)e;
            return (de >= 9 && de <= 40);
        }

        public static bool IsDisplay(this EDevice e)
        {
            return e == EDevice.PL_DISPLAY;
        }

        public static bool IsJournal(this EDevice e)
        {
            return e == EDevice.PL_JOURNAL;
        }
    }
}
