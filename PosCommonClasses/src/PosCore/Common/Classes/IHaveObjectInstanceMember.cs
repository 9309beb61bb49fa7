using System;

namespace Elmetor.PosCore.Common.Classes
{
    //Intended to be implemented by a client that is hosting attachables
    // allowing attachables to obtain other objects that are being hosted
    // without (necessarily) requiring the attachable to know the type of  
    // whoever is hosting it.
    public interface IHaveObjectInstanceMember
    {
        /// <summary>
        /// The object comes back as object, so a caller must cast it to the type it expects.
        /// </summary>
        Object InstanceObject { get; }
    }
} 
