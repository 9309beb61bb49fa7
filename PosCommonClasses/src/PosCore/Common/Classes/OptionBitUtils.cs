/*
 * Reads and writes single '0'/'1' characters of an option string by zero-based position; a null
 * string or a position past the end reads false and is left unchanged.
 */
namespace Elmetor.PosCore.Common.Classes {
	public static class OptionBitUtils {

		public static bool CheckOptionBit(string optionBits, int pos) {
			if (optionBits == null || pos >= optionBits.Length) {
				return false;
			}
			return optionBits[pos] == '1';
		}

		public static void SetOptionBit(ref string optionBits, int pos, bool value) {
			if (optionBits == null || pos >= optionBits.Length) {
				return;
			}
			optionBits = optionBits.Substring(0, pos) + (value ? "1" : "0") + optionBits.Substring(pos + 1);
		}
	}
}
