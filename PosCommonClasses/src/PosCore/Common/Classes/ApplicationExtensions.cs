/*
 * Extension that splits a string on a single character by passing it to String.Split as a
 * one-element separator array.
 */
using System;

namespace Elmetor.PosCore.Common.Classes
{
    public static class ApplicationExtensions
    {
        //Local Methods Extensions
        public static string[] Split(this string str, char ch)
        {
            return str.Split(new Char[] { ch });
        }

    }
}
