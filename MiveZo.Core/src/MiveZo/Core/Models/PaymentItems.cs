/*
 * A named List of PaymentItem, adding no members of its own.
 */
using System.Collections.Generic;

namespace MiveZo.Core.Models
{
    public class PaymentItems : List<PaymentItem>
    {

    }
}
