using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbEnums
{
    /// <summary>
    /// Marks a property of a DbRecord as a database field; ReadOnly fields are not written back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DbFieldAttribute : Attribute
    {
        public bool ReadOnly { get; set; }
    }
}
