/*
 * Three sequential ids, Void = 0, TaxExempt = 1 and Return = 2, that are not bit values.
 */
using System;

namespace Elmetor.Ops.OpsText
{
     public enum EStatusFlagsIds
     {
         Void,
         TaxExempt,
         Return
     }
}
