/*
 * Adds a lookup list of eligibility-aware entries, with an Add overload that takes the eligible
 * flag along with the usual id, name, number and tag.
 */
namespace Elmetor.PosCore.Common
{
    using System;

    public class LookupEligible : LookupBase<LookupEntryEligible>
    {
        public void Add(Int64 id, String name, int number, Object tag, Boolean eligible)
        {
            // Each property set in the initializer raises its own PropertyChanged, although no
            // listener can be attached yet.
            Add(new LookupEntryEligible()
            {
              ID = id,
              Name = name,
              ObjectNumber = number,
              Tag = tag,
              Eligible = eligible,
            });
        }
    }
}
