using System;

namespace Elmetor.PosCore.Checks
{
    public class SeatTest
    {

        /// <summary>
        /// This will test various methods of manipulating guest check seat numbers.
        /// </summary>
        public static bool TestIt(ref bool succeeded)
        {
            succeeded = true;

            // The test now always throws, so callers never get a return value.
            throw new Exception("Seat Test moved to GuestCheckTest.cs");
        }
    }
}
