/*
 * Describes one string number entry, tying a string entry to a file number and object number with
 * sequence and position values. The object number is exposed through the base-class overrides.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbStringNumber : DbRecordBase
    {
        public DbStringEntry StringNumber = new DbStringEntry(); // Inquiry

        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Inquiry

        public int FileNum = 0; // Key
        public int ObjectNumber = 0; // Inquiry
        public int DefSequenceNum = 0; // Inquiry
        public int PrSequenceNum = 0; // Inquiry
        /// <summary>
        /// PosRef is a long while the other numbers are int; it starts at 0.
        /// </summary>
        public long PosRef = 0; // Inquiry

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "STRING_NUMBERS")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns ObjectNumber, not FileNum, even though FileNum carries the Key marker.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
    }
}
