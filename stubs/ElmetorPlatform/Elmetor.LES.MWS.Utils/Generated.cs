// Stand-in for the vendor's Elmetor.LES.MWS.Utils types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.LES.MWS.Utils
{
    public static partial class GenericContainerUtils
    {
        /// <summary>Pairs the items of two sequences by position, as long as both have items.</summary>
        public static IEnumerable<KeyValuePair<T, T>> Zip<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            using (IEnumerator<T> a = first.GetEnumerator())
            using (IEnumerator<T> b = second.GetEnumerator())
            {
                while (a.MoveNext() && b.MoveNext())
                    yield return new KeyValuePair<T, T>(a.Current, b.Current);
            }
        }
    }

    public static class SpecialPrintingActivity
    {
        public const int Default = 0;
    }
}
