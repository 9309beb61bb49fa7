/*
 * Contract exposing two setup calls, Initialize and FinishConstruction, for implementers.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public interface ICanInitialize
    {
        void Initialize();
        void FinishConstruction();
    }
}
