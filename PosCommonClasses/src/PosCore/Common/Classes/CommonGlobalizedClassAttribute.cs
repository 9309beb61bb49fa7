using System;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Display name and description of a class or property, each with the string ID looked up in
    /// the translation table; the default texts apply when no translation is found.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class CommonGlobalizedClassAttribute : Attribute
    {
        public CommonGlobalizedClassAttribute(string name)
        {
            DefaultName = name;
        }

        public string DefaultName { get; private set; }

        public string NameLangID { get; set; }

        public string DefaultDescription { get; set; }

        public string DescriptionLangID { get; set; }
    }
}
