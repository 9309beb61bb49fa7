/*
 * A sorted-detail row for a decoration, identified by a decoration type and an integer key that
 * are fixed at construction. The key is returned as the row's Key. The type and key setters ignore
 * writes. TimedFireTimeSpan keeps TimedFireValue in step with it, and PreviousRoundText reads that
 * span together with the hold flag to choose a localized label.
 */
using System;
using System.Globalization;
using Elmetor.Ops;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Transactions;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    public class DecorationSortedDetail : SortedDetailBase
    {
        private DecorationType _decorationType;
        private int _decorationKey;
        private TimeSpan _timedFireTimeSpan = TimeSpan.Zero;

        public DecorationSortedDetail(DecorationType decorationType, int decorationKey, NumberFormatInfo numinfo) : base(numinfo)
        {
            this.DetailTypeSortOrder = TypeSortOrder.Decorator;
            this._decorationType = decorationType;
            this._decorationKey = decorationKey;

            // Turned off so that this row stays a row of its own and is not merged with others.
            this.NoConsolidation = true;
        }

        public override object Key
        {
            get
            {
                return this.DecorationKey;
            }
        }

        public bool ShowHoldInPreviousRoundColumn
        {
            get;
            set;
        }

        public TimeSpan TimedFireTimeSpan
        {
            get
            {
                return this._timedFireTimeSpan;
            }
            set
            {
                // Zero and negative spans are both stored as zero and clear TimedFireValue, so a
                // timed-fire label only appears for a positive span.
                if (value > TimeSpan.Zero)
                {
                    this._timedFireTimeSpan = value;
                    // For a span under a day, the default format is hh:mm:ss, so the first five
                    // characters give hh:mm; for example, 00:45:00 becomes "00:45".
                    this.TimedFireValue = this.TimedFireTimeSpan.ToString().Substring(0, 5);
                }
                else
                {
                    this._timedFireTimeSpan = TimeSpan.Zero;
                    this.TimedFireValue = string.Empty;
                }
            }
        }

        public override string PreviousRoundText
        {
            get
            {
                // Timed fire takes priority: when a span is set and ShowHoldInPreviousRoundColumn
                // is also true, only the timed-fire label is returned.
                if (this.TimedFireTimeSpan != TimeSpan.Zero)
                {
                    return new DbStringEntry(PosCoreTransText.Text.GetString(PosCoreText.ESortedDetailFormattingIds.TimedFire)).ToString();
                }
                else if (this.ShowHoldInPreviousRoundColumn)
                {
                    return new DbStringEntry(PosCoreTransText.Text.GetString(PosCoreText.ESortedDetailFormattingIds.Hold)).ToString();
                }

                return string.Empty;
            }
        }

        public override DecorationType DecorationType 
        {
            get
            {
                return this._decorationType;
            }

            set
            {// we used this to compare types, but it is the Key now.
            }
        }

        public override int DecorationKey
        {
            get
            {
                return this._decorationKey;
            }

            // Writes are ignored, so the key given to the constructor, which Key also returns,
            // cannot change later.
            set
            {
            }
        }
    }
}
