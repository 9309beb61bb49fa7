/*
 * Base for configuration objects that name a module or driver to be created. Derived classes
 * inherit two string properties, Name and Type, which the globalization and category attributes
 * show under the "Assembly/Class" category in property order 1 and 2.
 */
using System;
using System.ComponentModel;
using LocalizeEx = Elmetor.PosCore.Resources.Localization;
using CF = Elmetor.PosCore.Common.Classes.CF;

namespace Elmetor.PosCore.Common.Classes
{
    #region BaseClientConfiguration

    public abstract class BaseClientConfiguration : CommonGlobalizedObject
    {
        /// <summary>
        /// ReadOnly(true) only affects designers and property grids that honor
        /// System.ComponentModel attributes; code can still assign the value through the public
        /// setter.
        /// </summary>
        [CommonGlobalizedProperty("Class Name", PropertyOrder = 1, NameLangID = "Please Override Name",
                                DefaultDescription = "The class name of the module or driver to be instantiated.",
                                DescriptionLangID = "OverrideDescriptionLangID")]
        [CommonTranslatedCategory("Assembly/Class", Order = 0, CategoryStringID = "AssemblyClass")]
        [ReadOnly(true)]
        public virtual string Name { get; set; }

        [CommonGlobalizedProperty("Class Type", PropertyOrder = 2, NameLangID = "Please Override Type",
                                DefaultDescription = "The type of the module or driver to be instantiated.",
                                DescriptionLangID = "OverrideTypeLangID")]
        [CommonTranslatedCategory("Assembly/Class", Order = 0, CategoryStringID = "AssemblyClass")]
        [ReadOnly(true)]
        public virtual string Type { get; set; }
    }

    #endregion
}
