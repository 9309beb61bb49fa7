/*
 * Contract for a receiver that takes data, clears it by type and validates it.
 */
using System;

namespace Elmetor.PosCore.Common.Classes
{
    public interface IAcceptsData
    {
        void SetData(Object data);
        void ClearData(Type type);
        bool Validate(); 
    }
}
