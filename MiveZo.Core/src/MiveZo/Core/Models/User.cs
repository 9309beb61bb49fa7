/*
 * Models POS staff users with value equality over all seven fields, a list type for groups of
 * them, and a table of QuickPay status codes with two string forms each. User's Equals and
 * GetHashCode use the same fields, so users that compare equal also hash alike in sets and
 * dictionaries. Status and Text cover the same codes but return different strings, and any
 * unlisted code falls through to a default.
 */
using System;
using System.Collections.Generic;

namespace MiveZo.Core.Models
{
    /// <summary>
    /// All properties are settable, so changing one after a User is stored in a hash-based
    /// collection changes its hash, and the collection can no longer find it.
    /// </summary>
    public class User : IEquatable<User>
    {
        // Public members

        public int EmpId { get; set; }

        /// <summary>
        /// Default value is empty string.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Default value is empty string.
        /// </summary>
        public string ClockInTime { get; set; }

        /// <summary>
        /// Default value is empty string.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Default value is empty string.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Default value is empty string.
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Default value is empty string.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so a new User compares and hashes by value; a null
        /// assigned later hashes as 0.
        /// </summary>
        public User()
        {
            this.UserId = "";
            this.ClockInTime = "";
            this.FirstName = "";
            this.LastName = "";
            this.MiddleName = "";
            this.UserName = "";
        }

        #region Default Identity operators

        /// <summary>
        /// String fields are compared with ordinal, case-sensitive ==, so users differing only in
        /// letter case are not equal. A null argument returns false instead of throwing.
        /// </summary>
        public bool Equals(User other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return this.EmpId == other.EmpId &&
                    this.UserId == other.UserId &&
                    this.ClockInTime == other.ClockInTime &&
                    this.FirstName == other.FirstName &&
                    this.LastName == other.LastName &&
                    this.MiddleName == other.MiddleName &&
                    this.UserName == other.UserName;
            }
        }

        public override Boolean Equals(Object obj)
        {
            // A null obj or an object that is not a User becomes null through as, and the typed
            // Equals returns false for it.
            return this.Equals(obj as User);
        }

        public override Int32 GetHashCode()
        {
            // See http://stackoverflow.com/questions/263400/what-is-the-best-algorithm-for-an-overridden-system-object-gethashcode

            int hash = 1309573422;
            hash = hash * -1521134295 + this.EmpId.GetHashCode();
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.UserId);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.ClockInTime);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.FirstName);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.LastName);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.MiddleName);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.UserName);
            return hash;
        }

        #endregion
    }

    /// <summary>
    /// Adds no members, so its Contains, IndexOf and Remove rely on User.Equals.
    /// </summary>
    public class Users : List<User>
    {
        public Users() : base()
        {
            // Nothing special to do here.
        }
    }

    /// <summary>
    /// These are plain int constants rather than an enum, so any int can be passed in. Values with
    /// no constant here, such as 3 or 8, get the default strings.
    /// </summary>
    public class QuickPayStatus
    {
        public const int NONE = -1;             // Local
        public const int CHECKIN = 1;
        public const int ACTIVE = 2;
        public const int VOIDED = 4;
        public const int PAID = 5;
        public const int CLOSED = 6;
        public const int MODIFIED = 7;
        public const int CLEARED = 9;           // Local
        public const int CONFIRM_PAYMENT = 10;  // Cloud
        public const int CANCELLED = 11;        // Cloud
        public const int CONFIRM_GIFT = 12;     // Cloud
        public const int AUTO_CLOSED = 13;      // Cloud
        public const int TEMPORARY_PROCESSING = 14; // Cloud
        public const int INVALID_OLD_TICKET = 15;   // Cloud
        public const int PAYMENT_REQUESTED = 16;
        public const int QUICK_ENTRY = 17;

        /// <summary>
        /// Returns the code as decimal text; for example, ID(QuickPayStatus.PAID) gives "5".
        /// </summary>
        public static String ID(int p)
        {
            return p.ToString();
        }

        /// <summary>
        /// The switch has no default case, so an unmatched code keeps "UNKNOWN". CHECKIN maps to
        /// "CHECKED_IN", not to its constant's name.
        /// </summary>
        public static String Status(int p)
        {
            String status = "UNKNOWN";

            switch (p)
            {
                case QuickPayStatus.NONE: status = "NONE"; break;
                case QuickPayStatus.CHECKIN: status = "CHECKED_IN"; break;
                case QuickPayStatus.ACTIVE: status = "ACTIVE"; break;
                case QuickPayStatus.VOIDED: status = "VOIDED"; break;
                case QuickPayStatus.PAID: status = "PAID"; break;
                case QuickPayStatus.CLOSED: status = "CLOSED"; break;
                case QuickPayStatus.MODIFIED: status = "MODIFIED"; break;
                case QuickPayStatus.CLEARED: status = "CLEARED"; break;
                case QuickPayStatus.CONFIRM_PAYMENT: status = "CONFIRM_PAYMENT"; break;
                case QuickPayStatus.CANCELLED: status = "CANCELLED"; break;
                case QuickPayStatus.CONFIRM_GIFT: status = "CONFIRM_GIFT"; break;
                case QuickPayStatus.AUTO_CLOSED: status = "AUTO_CLOSED"; break;
                case QuickPayStatus.TEMPORARY_PROCESSING: status = "TEMPORARY_PROCESSING"; break;
                case QuickPayStatus.INVALID_OLD_TICKET: status = "INVALID_OLD_TICKET"; break;
                case QuickPayStatus.PAYMENT_REQUESTED: status = "PAYMENT_REQUESTED"; break;
                case QuickPayStatus.QUICK_ENTRY: status = "QUICK_ENTRY"; break;
            }

            return status;
        }

        /// <summary>
        /// Covers the same codes as Status but returns display text; Text(13) gives "Auto Closed".
        /// A new code must be added to both switches.
        /// </summary>
        public static String Text(int p)
        {
            String status = "Unknown";

            switch (p)
            {
                case QuickPayStatus.NONE: status = "None"; break;
                case QuickPayStatus.CHECKIN: status = "Checked In"; break;
                case QuickPayStatus.ACTIVE: status = "Active"; break;
                case QuickPayStatus.VOIDED: status = "Voided"; break;
                case QuickPayStatus.PAID: status = "Paid"; break;
                case QuickPayStatus.CLOSED: status = "Closed"; break;
                case QuickPayStatus.MODIFIED: status = "Modified"; break;
                case QuickPayStatus.CLEARED: status = "Cleared"; break;
                case QuickPayStatus.CONFIRM_PAYMENT: status = "Confirm Payment"; break;
                case QuickPayStatus.CANCELLED: status = "Cancelled"; break;
                case QuickPayStatus.CONFIRM_GIFT: status = "Confirm Gift"; break;
                case QuickPayStatus.AUTO_CLOSED: status = "Auto Closed"; break;
                case QuickPayStatus.TEMPORARY_PROCESSING: status = "Temporary Processing"; break;
                case QuickPayStatus.INVALID_OLD_TICKET: status = "Invalid Old Ticket"; break;
                case QuickPayStatus.PAYMENT_REQUESTED: status = "Payment Requested"; break;
                case QuickPayStatus.QUICK_ENTRY: status = "Quick Entry"; break;
            }

            return status;
        }

    }

}
