/*
 * Reports whether two bit lists share a set position. Only positions 1 through the shorter list's
 * count are compared, so bits beyond that never produce a match.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class CondimentGroup	
    {
        public static bool GroupsIntersect(Bits bitListOne, Bits bitListTwo)
        {
            int bitsToCheck = System.Math.Min(bitListOne.Count, bitListTwo.Count);
            for (int i = 1; i <= bitsToCheck; i++)
            {
                if (bitListOne.CheckBit(i) && bitListTwo.CheckBit(i))
                {
                    return (true);
                }
            }
            return (false);
        }
    }
}
