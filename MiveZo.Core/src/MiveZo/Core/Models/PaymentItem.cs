/*
 * Describes one payment recorded against a ticket: amount, tip, tender type, reference and time.
 * Tip and amount are stored as given and passed through AsCurrency on read, so Equals and
 * GetHashCode work on the read values. Equality covers every field; the hash leaves out
 * TenderType, but equal items still hash alike.
 */
using System;
using System.Collections.Generic;

namespace MiveZo.Core.Models
{
    public class PaymentItem : IEquatable<PaymentItem>
    {
        decimal _tip;
        decimal _amount;

        public int posKey { get; set; }
        public string Description { get; set; }
        public decimal TipAmount
        {
            get
            {
                return _tip.AsCurrency();
            }
            set
            {
                _tip = value;
            }
        }

        public decimal PaymentAmount
        {
            get
            {
                return _amount.AsCurrency();
            }
            set
            {
                _amount = value;
            }
        }
        public string TenderType { get; set; }
        public string RefNumber { get; set; }
        public DateTime CreateTime { get; set; }

        public PaymentItem()
        {
            // Strings start empty rather than null, so two freshly built items compare equal field
            // by field.
            Description = "";
            TenderType = "";
            RefNumber = "";
        }

        #region IEquatable Implementation
        public bool Equals(PaymentItem other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.TipAmount == other.TipAmount) &&
                   (this.PaymentAmount == other.PaymentAmount) &&
                   (this.posKey == other.posKey) &&
                   (string.Equals(this.Description, other.Description)) &&
                   (string.Equals(this.TenderType, other.TenderType)) &&
                   (string.Equals(this.RefNumber, other.RefNumber)) &&
                   (DateTime.Equals(this.CreateTime, other.CreateTime));
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as PaymentItem);
        }

        public override int GetHashCode()
        {
            var hashCode = 151646799;
            hashCode = hashCode * -1521134295 + posKey.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description);
            hashCode = hashCode * -1521134295 + TipAmount.GetHashCode();
            hashCode = hashCode * -1521134295 + PaymentAmount.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RefNumber);
            hashCode = hashCode * -1521134295 + CreateTime.GetHashCode();
            return hashCode;
        }

        #endregion
    }
}
