/*
 * Declares two numbering schemes for configuration content and a record that pairs a gateway
 * content type with one value from each. Both enums agree in name and number from Invalid (0)
 * through PythonScript (7). After that they diverge: ConfigurationType lists each image format
 * separately, while LoadType has a single Image at 8.
 */
using System;

namespace Elmetor.PosCore.DataStore.ContentTypeTable
{
    public enum ConfigurationType
    {
        Invalid                     = 0,
        LooseXaml                   = 1,
        PrecompiledClassName        = 2,
        DLL                         = 3,
        String                      = 4,
        TranslatedText              = 5,
        ResourceDictionary          = 6,
        PythonScript                = 7,
        Image_BMP                   = 8,
        Image_JPG                   = 9,
        /// <summary>
        /// Casting by number between the two enums keeps its meaning only up to 7. For example,
        /// Image_TIFF is 10 here, and (LoadType)10 is Resource, not Image.
        /// </summary>
        Image_TIFF                  = 10,
        Image_GIF                   = 11,
        Image_PNG                   = 12,
        Icon                        = 13,
        Resource_Generic            = 14,
        Resource_Style              = 15,
        Resource_Brush              = 16,
        Resource_Font               = 17,
        SimScript                   = 18,
        /// <summary>
        /// EncryptedDllConfiguration is 26, which leaves 19 to 25 undefined in this enum.
        /// </summary>
        EncryptedDllConfiguration   = 26
    }

    public enum LoadType
    {
        Invalid                     = 0,
        LooseXaml                   = 1,
        PrecompiledClassName        = 2,
        DLL                         = 3,
        String                      = 4,
        TranslatedText              = 5,
        ResourceDictionary          = 6,
        PythonScript                = 7,
        Image                       = 8,
        Icon                        = 9,
        Resource                    = 10,
        SimScript                   = 11
    }

    public struct ContentTypeEntry
    {
        public Elmetor.EGateway.ContentTypes   ContentType;
        public ConfigurationType        ConfigurationType;
        public LoadType                 LoadType;
    }
}
