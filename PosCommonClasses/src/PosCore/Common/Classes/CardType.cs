/*
 * Classifies a card account number, given as ASCII digit bytes, into an ECardType by its leading
 * digits and length. The input is first cut at the first non-digit byte, so trailing track data
 * such as '=' and the expiry is ignored. Prefix checks then run in a fixed order, and the first
 * branch whose prefix matches decides the result: it returns UNKNOWN when the length does not fit,
 * rather than trying later branches.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public static class CardType
    {
        public static ECardType GetCardType(byte[] acctNum)
        {
            // 4 - VISA - 16 digits
            // 5 - MASTERCARD - 16 digits
            // 34, 37 - AMEX - 15 digits
            // 6011 - DISCOVER - 16 digits
            // 2014, 2149 - enRoute - 15 digits
            // 36 - MASTERCARD - 14 digits
            // 30, 36, 38 - DINERS - 14 digits
            // 38 79 - CARTEBLANCHE - 14 digits
            // 180 0, 2131, JCB - 15 digits

            if (acctNum == null || acctNum.Length == 0)
            {
                return ECardType.UNKNOWN; // else crashed on acctNum[0]. better return value than crash
            }

            // Holds the position of the first byte outside '0'..'9', or -1 when the whole array is
            // digits.
            short index = -1;

            for (short i = 0; i < acctNum.Length; i++)
            {
                if (acctNum[i] < 0x30 || acctNum[i] > 0x39)
                {
                    index = i;
                    break;
                }
            }

            // For "4111111111111111=2512", index is 16 and only the 16 digits are kept. A leading
            // ';' gives index 0 and an empty array, which the length check below turns into
            // UNKNOWN.
            if (index != -1)
            {
                byte[] tempAcctNum = new byte[index]; //pass only the valid ascii characters of digits

                for (int i = 0; i < index; i++)
                {
                    tempAcctNum[i] = acctNum[i];
                }

                acctNum = tempAcctNum;
            }

            // This check guarantees that acctNum[0] to acctNum[3] exist for the prefix tests
            // below.
            if (acctNum.Length < 4)
            {
                return ECardType.UNKNOWN; // too few digits for any known card
            }

            if (acctNum[0] == 0x34) // 4 - VISA - 16
            {
                if (acctNum.Length == 16)
                    return ECardType.VISA;
                else
                    return ECardType.UNKNOWN;
            }
            if (acctNum[0] == 0x35) // 5 - MASTERCARD - 16
            {
                if (acctNum.Length == 16)
                    return ECardType.MASTERCARD;
                else
                    return ECardType.UNKNOWN;
            }
            // Only 34 and 37 return here; other numbers starting with 3 fall through to the later
            // 3 branches.
            if (acctNum[0] == 0x33) // 3
            {
                if ((acctNum[1] == 0x34) || (acctNum[1] == 0x37)) // 34, 37
                {
                    if (acctNum.Length == 15)
                        return ECardType.AMEX;
                    else
                        return ECardType.UNKNOWN;
                }
            }
            if (acctNum[0] == 0x36 && acctNum[1] == 0x30 &&
                acctNum[2] == 0x31 && acctNum[3] == 0x31)  // 6011 - DISCOVER - 16
            {
                if (acctNum.Length == 16)
                    return ECardType.DISCOVER;
                else
                    return ECardType.UNKNOWN;
            }
            if (acctNum[0] == 0x32) // 2
            {
                if ((acctNum[1] == 0x30 && acctNum[2] == 0x31 && acctNum[3] == 0x34) ||
                    (acctNum[1] == 0x31 && acctNum[2] == 0x34 && acctNum[3] == 0x39))  // 2014, 2149 - enRoute - 15
                {
                    if (acctNum.Length == 15)
                        return ECardType.ENROUTE;
                    else
                        return ECardType.UNKNOWN;
                }
            }
            // Every number starting 36 is decided here, so the Diners and JCB branches below never
            // see a 36 prefix. For example, a 16-digit number starting 36 yields UNKNOWN.
            if (acctNum[0] == 0x33 && acctNum[1] == 0x36)   // 36 - MASTERCARD - 14
            {
                if (acctNum.Length == 14)
                    return ECardType.MASTERCARD;
                else
                    return ECardType.UNKNOWN;
            }
            // Matches 30, and 38 except 389, which is left for the CARTEBLANCHE test.
            if (acctNum[0] == 0x33)  // 3
            {
                if ((acctNum[1] == 0x30) ||
                    (acctNum[1] == 0x38 && acctNum[2] != 0x39))  // 30, 36, 38 - DINERS - 14
                {
                    if (acctNum.Length == 14)
                        return ECardType.DINERS;
                    else
                        return ECardType.UNKNOWN;
                }
            }
            if (acctNum[0] == 0x33 && acctNum[1] == 0x38 && acctNum[2] == 0x39)  // 38 79 - CARTEBLANCHE
            {
                if (acctNum.Length == 14)
                    return ECardType.CARTEBLANCHE;
                else
                    return ECardType.UNKNOWN;
            }
            // && binds tighter than ||, so this reads as (1800) or (2131). Either prefix with 15
            // digits returns ECardType.JAL.
            if (acctNum[0] == 0x31 &&
                acctNum[1] == 0x38 &&
                acctNum[2] == 0x30 &&
                acctNum[3] == 0x30 || acctNum[0] == 0x32 &&
                                      acctNum[1] == 0x31 &&
                                      acctNum[2] == 0x33 &&
                                      acctNum[3] == 0x31)  // 180 0, 2131 - JCB - 15
            {
                if (acctNum.Length == 15)
                    return ECardType.JAL;
                else
                    return ECardType.UNKNOWN;
            }
            // Reached only by numbers starting with 3 that no branch above claimed, such as 35 or
            // 31, and only with exactly 16 digits.
            if (acctNum[0] == 0x33 && acctNum.Length == 16)    // 3 - JCB - 16
            {
                return ECardType.JCB;
            }  

            return ECardType.UNKNOWN;
        }
    }
}
