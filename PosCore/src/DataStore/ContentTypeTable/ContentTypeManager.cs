/*
 * Maps each content-type code to the way its content is loaded. It does this with a fixed table
 * that the static constructor indexes into a dictionary once, before first use. FindLoadType casts
 * the incoming integer to ContentTypes, looks it up, and returns that entry's LoadType, or
 * LoadType.Invalid for any code not in the table. IsLoadType compares that result with a wanted
 * kind. Several content types share one LoadType, so a load type cannot be traced back to a single
 * content type.
 */
using System;
using System.Collections.Generic;

using Elmetor.EGateway;


namespace Elmetor.PosCore.DataStore.ContentTypeTable
{
    public static class ContentTypeManager
    {
        #region Private Fields

        /// <summary>
        /// Eighteen entries, each pairing a content type with its configuration type and load type.
        /// The five image formats all load as LoadType.Image and the four Resource_ variants all
        /// load as LoadType.Resource, while every other entry has a LoadType of its own.
        /// </summary>
        static ContentTypeEntry[] m_Data = new ContentTypeEntry[]
        {
            new ContentTypeEntry()
            {
                ContentType = ContentTypes.LooseXaml,
                ConfigurationType = ConfigurationType.LooseXaml,
                LoadType = LoadType.LooseXaml
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.PrecompiledClassName,
                ConfigurationType = ConfigurationType.PrecompiledClassName,
                LoadType = LoadType.PrecompiledClassName
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.DLL,
                ConfigurationType = ConfigurationType.DLL,
                LoadType = LoadType.DLL
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.String,
                ConfigurationType = ConfigurationType.String,
                LoadType = LoadType.String
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.TranslatedText,
                ConfigurationType = ConfigurationType.TranslatedText,
                LoadType = LoadType.TranslatedText
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.ResourceDictionary,
                ConfigurationType = ConfigurationType.ResourceDictionary,
                LoadType = LoadType.ResourceDictionary
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.PythonScript,
                ConfigurationType = ConfigurationType.PythonScript,
                LoadType = LoadType.PythonScript
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.BMP,
                ConfigurationType = ConfigurationType.Image_BMP,
                LoadType = LoadType.Image
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.JPG,
                ConfigurationType = ConfigurationType.Image_JPG,
                LoadType = LoadType.Image
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.TIFF,
                ConfigurationType = ConfigurationType.Image_TIFF,
                LoadType = LoadType.Image
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.GIF,
                ConfigurationType = ConfigurationType.Image_GIF,
                LoadType = LoadType.Image
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.PNG,
                ConfigurationType = ConfigurationType.Image_PNG,
                LoadType = LoadType.Image
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.Icon,
                ConfigurationType = ConfigurationType.Icon,
                LoadType = LoadType.Icon
            },

            new ContentTypeEntry()
            {
                ContentType = ContentTypes.Resource_Generic,
                ConfigurationType = ConfigurationType.Resource_Generic,
                LoadType = LoadType.Resource
            },
            new ContentTypeEntry()
            {
                ContentType = ContentTypes.Resource_Style,
                ConfigurationType = ConfigurationType.Resource_Style,
                LoadType = LoadType.Resource
            },
            new ContentTypeEntry()
            {
                ContentType = ContentTypes.Resource_Brush,
                ConfigurationType = ConfigurationType.Resource_Brush,
                LoadType = LoadType.Resource
            },
            new ContentTypeEntry()
            {
                ContentType = ContentTypes.Resource_Font,
                ConfigurationType = ConfigurationType.Resource_Font,
                LoadType = LoadType.Resource
            },
            new ContentTypeEntry()
            {
                ContentType = ContentTypes.SimScript,
                ConfigurationType = ConfigurationType.SimScript,
                LoadType = LoadType.SimScript
            }
        };

        /// <summary>
        /// Keyed by ContentType and filled only by the static constructor; the public methods only
        /// read it.
        /// </summary>
        static Dictionary<ContentTypes, ContentTypeEntry> m_Dictionary;

        #endregion

        #region Static Constructor

        static ContentTypeManager()
        {
            // 'Normal' People don't have content types of 'None'
            //

            m_Dictionary = new Dictionary<ContentTypes, ContentTypeEntry>();

            foreach (ContentTypeEntry entry in m_Data)
            {
                // Assigning through the indexer rather than Add means a duplicate ContentType in
                // m_Data would replace the earlier entry instead of throwing from the type
                // initializer.
                m_Dictionary[entry.ContentType] = entry;
            }
        }
        #endregion

        /// <summary>
        /// Any Int32 is accepted: the cast to ContentTypes never fails, so a code outside the enum,
        /// or one not in the table, simply misses the lookup. For example, the code of
        /// ContentTypes.JPG yields LoadType.Image.
        /// </summary>
        public static LoadType FindLoadType(Int32 contentTypeID)
        {
            if (m_Dictionary.ContainsKey((ContentTypes)contentTypeID))
            {
                return m_Dictionary[(ContentTypes)contentTypeID].LoadType;
            }

            // Callers must treat LoadType.Invalid as an unknown content type; no exception is
            // thrown here.
            return LoadType.Invalid;
        }

        /// <summary>
        /// True only when the code is known and maps to the given kind; for example, both the BMP
        /// and PNG codes pass for LoadType.Image. Passing LoadType.Invalid as type returns true for
        /// every unmapped code.
        /// </summary>
        public static Boolean IsLoadType(Int32 contentTypeID, LoadType type)
        {
            return (FindLoadType(contentTypeID) == type);
        }
    }
}
