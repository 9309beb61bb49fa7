using System;
using System.Reflection;

namespace Elmetor.PosCore.Common.Classes
{
    public static class EnumUtils
    {
        /// <summary>
        ///   Returns the number of constant entries of the specified enum type.
        /// </summary>
        /// <returns>An int value specifying the number of constant values of the specified enum type</returns>
        public static int CountEnumEntries(Type enumType)
        {
            Type underlyingType = Enum.GetUnderlyingType(enumType);
            // Counts the public static fields, which are the enum's named constants. Two names
            // with the same value count twice. A type that is not an enum throws in
            // GetUnderlyingType above.
            FieldInfo[] constantEntries = enumType.GetFields(BindingFlags.GetField | BindingFlags.Static | BindingFlags.Public);

            return constantEntries.Length;
        }//end:public static int CountEnumEntries(Type enumType)
    }//end:public static class EnumUtils
}//end:namespace Elmetor.PosCore.Common.Classes
