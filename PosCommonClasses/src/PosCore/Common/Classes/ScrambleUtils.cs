using System;
using System.Text;

namespace Elmetor.PosCore.Common.Classes
{
    public class ScrambleUtils
    {
        /// <summary>
        /// One fixed byte is XORed with every byte. Applying it twice restores the data, so the
        /// same routine both scrambles and descrambles.
        /// </summary>
        private static byte XorScrambler = (byte)'B';
        /// <summary>
        /// Serializes an object to xml and returns its scrambled UTF-16 encoded bytes.
        /// </summary>
        /// <param name="obj"> the object to convert to a scrambled UTF-16 encoded xml byte array</param>
        /// <param name="type"> type of object serialized</param>
        /// <returns></returns>
        public static byte[] ObjectToScrambledByteArray(object obj, Type type)
        {
            byte[] bArray = null;

            try
            {
                // A null object or type returns null rather than throwing.
                if (obj != null && type != null)
                {
                    // serialize asset object to xml.
                    String xml = Serializer.ObjectToXml(obj, type);

                    //scramble on conversion to utf16 using one byte Xor
                    bArray = System.Text.Encoding.Unicode.GetBytes(xml);
                    // With 'B' (0x42), UTF-16 'A' bytes 0x41 0x00 become 0x03 0x42.
                    XorData(bArray);

                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bArray;
        }

        /// <summary>
        /// Descrambles a byte array and deserializes the contained xml object.
        /// </summary>
        /// <param name="ba">scrambled UTF-16 encoded xml object in a byte array</param>
        /// <param name="type">type of object to deserialize</param>
        /// <returns></returns>
        public static object ScrambledByteArrayToObject(byte[] ba, Type type)
        {
            string xml = string.Empty;

            try
            {
                // A null array or type returns null rather than throwing.
                if (ba != null && type != null)
                {
                    // descramble 
                    XorData(ba);
                    // convert from UTF-16 encoding to a string
                    xml = System.Text.Encoding.Unicode.GetString(ba);

                    // validate byte array content
                    if (!Serializer.ValidateType(xml, type))
                        return null;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // deserialize and return the object
            return Serializer.XmlToObject(xml, type);
        } 

        /// <summary>
        /// Xors each byte of the array with the scrambler byte, in place.
        /// </summary>
        /// <param name="ba"></param>
        private static void XorData(byte[] ba)
        {
            try
            {
                for (int i = 0; i < ba.Length; ++i)
                    ba[i] ^= XorScrambler;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
