/*
 * Shared formatting for order printouts: it holds the check, its customer record and the
 * parameters, and turns them into printer lines through the base line-adding helpers. FormatHeader
 * writes the title, employee, time and check number block. FormatBody writes the customer,
 * address, vehicle, courier, timing, item-count and payment lines, picking lines by delivery or
 * curbside type and by whether the output is a chit or a guest check. The getters turn missing
 * data into empty strings, zero or DateTime.MinValue, and each Add method skips those values, so
 * absent data drops the whole line instead of printing an empty label.
 */
using System;
using System.Collections.Generic;
using System.Information.Printing;
using System.Text;
using Elmetor.Ops;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.Sql;
using Elmetor.PosCore.Extensibility.Print;
using Elmetor.PosCore.Extensibility.Printing;
using static Elmetor.PosCore.Extensibility.Printing.PosPrinterData;
using Elmetor.PosCore.GuestProfile;
using Elmetor.PosCore.Print;
using Elmetor.PosCore.Reporting;
using Elmetor.PosCore.Text;
using EMC.Data.Constants;
using Elmetor.PosCore.OutOfProcess;

namespace Elmetor.PosCore.Printing
{
    internal class DTOPrintCommon : PrintCommon
    {
        protected DTOPrintParameters mParameters;
        protected IPrintInfo mPrintInfo;
        protected PrintDefinitions lt;

        /// <summary>
        /// gc and oc are taken once in the constructor, and every check and customer getter reads
        /// these fields rather than the parameters.
        /// </summary>
        protected GuestCheck gc = null;
        protected Customer oc = null;

        internal DTOPrintParameters parameters
        {
            get { return mParameters; }
        }

        /// <summary>
        /// parameters.GC must not be null, because its CustomerDetails is read here without a
        /// check. oc may still be null, and each customer getter tests for that.
        /// </summary>
        internal DTOPrintCommon(PrintDefinitions defs, DTOPrintParameters parameters)
            : base(defs, defs.LangId)
        {
            this.mParameters = parameters;
            this.lt = defs;
            this.gc = parameters.GC;
            this.oc = gc.CustomerDetails;
        }

        internal int GetDTOOrderDeviceIndex()
        {
            // Returns 0 when the check or its order method is missing, and DTOChit treats 0 as no
            // device configured.
            var deviceIndex = 0;
            if (gc != null && gc.OrderMethod != null)
            {
                deviceIndex = gc.OrderMethod.DeviceIndex;
            }
            return deviceIndex;
        }

        internal void FormatHeader()
        {
            AddBackupPrinterLines();

            // mPrintJob.Description must already hold the title; DTOChit sets it from
            // ChitHeaderName just before calling this method.
            AddCenteredLineDW(mPrintJob.Description);

            AddBlankLines(1);

            AddLine(mFormatter.EmplNumCheckName(gc.CheckEmployee));

            // The date is DateTime.Now formatted with the current thread culture, not with the
            // print language.
            AddLineLeftAndRightJustified(PosCoreText.EPrintingIds.DATE_LBL, DateTime.Now.ToString(), true);

            AddSeparatorLine();

            AddCenteredLineDW(mFormatter.CheckNumber(gc.CheckNumber));

            AddSeparatorLine();

            // When Override is set, a centered double-wide Reprint line follows the check number.
            if (parameters.Override)
            {
                AddCenteredLineDW(GetPrintingText(PosCoreText.EDTOChitTextIds.Reprint));
            }
        }

        /// <summary>
        /// isGuestCheck is true for the guest-check section and false for the chit. The guest-check
        /// form drops the provider, the courier phone and the notes but keeps the courier name. A
        /// delivery chit, for example, prints: name, address lines, phone, separator, provider,
        /// courier, courier phone, pickup time, delivery time, item count, payment, then notes.
        /// </summary>
        internal void FormatBody(bool isGuestCheck)
        {
            AddBlankLines(1);

            AddCustomerName(CustomerName);

            if (IsDeliveryCheck)
            {
                AddDeliveryAddress(DeliveryAddress);
            }

            AddCustomerPhone(CustomerPhone);

            if (IsCurbsideCheck)
            {
                AddCustomerVehicleDetails(CustomerVehicleDescription);
            }

            AddSeparatorLine();

            // Quote minutes appear only on non-delivery checks; delivery checks show courier
            // details in their place.
            if (!IsDeliveryCheck)
            {
                AddQuoteTimeMins(QuoteTimeMins);
            }
            else
            {
                if ( !isGuestCheck )
                {
                    AddProviderName(DeliveryProvider);
                }

                AddCourierName(CourierName);
                
                if (!isGuestCheck)
                {
                    AddCourierPhone(CourierPhone);
                }
            }

            // Pickup time prints for every order type when it is set, and delivery time follows it
            // only on delivery checks.
            AddEstimatedPickupTime(QuotedPickupDateTimeLocal);

            if (IsDeliveryCheck)
            {
                AddEstimatedDeliveryTime(DeliveryDateTimeLocal);
            }

            // Reading ItemCount builds a helper and re-sorts the check detail each time; a count
            // of 0 or less prints no line.
            AddItemCount(ItemCount);

            AddPaymentMethodAndType(GetPaymentMethodAndType());

            // Notes get their own separator and print only on the chit, and only when they contain
            // non-blank text.
            if (!isGuestCheck && !StringUtils.IsBlank(OrderNotes))
            {
                AddSeparatorLine();
                AddOrderNotes(OrderNotes);
            }

        }
        internal void AddCustomerName(string customerName)
        {
            if (!string.IsNullOrEmpty(customerName))
            {
                AddLine(customerName, mPrintAttribute);
            }
        }

        /// <summary>
        /// Each entry becomes one line. The list from DeliveryAddress always holds a
        /// city/state/postal entry when a customer exists, so that entry is passed to AddLine even
        /// when it is empty.
        /// </summary>
        internal void AddDeliveryAddress(List<string> deliveryAddress)
        {
            if ( deliveryAddress != null && deliveryAddress.Count > 0 )
            {
                foreach( string s in deliveryAddress )
                {
                    AddLine(s, mPrintAttribute);
                }
            }
        }

        internal void AddCustomerPhone(string customerPhone)
        {
            if (!string.IsNullOrEmpty(customerPhone))
            {
                AddLine(customerPhone, mPrintAttribute);
            }
        }

        /// <summary>
        /// The provider, courier name and courier phone lines pair a localized label with the
        /// value.
        /// </summary>
        internal void AddProviderName(string providerName)
        {
            if (!string.IsNullOrEmpty(providerName))
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.ProviderName, providerName);
            }
        }

        internal void AddCourierName(string courierName)
        {
            if (!string.IsNullOrEmpty(courierName))
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.CourierName, courierName);
            }
        }

        internal void AddCourierPhone(string courierPhone)
        {
            if (!string.IsNullOrEmpty(courierPhone))
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.CourierPhone, courierPhone);
            }
        }

        internal void AddCustomerVehicleDetails(string customerVehicle)
        {
            if (!string.IsNullOrEmpty(customerVehicle))
            {
                AddLine(customerVehicle, mPrintAttribute);
            }            
        }

        internal void AddItemCount(int itemCount)
        {
            if (itemCount>0)
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.TotalItemCount, itemCount.ToString());
            }
        }

        internal void AddPaymentMethodAndType(string paymentMethodAndType)
        {
            if (!string.IsNullOrEmpty(paymentMethodAndType))
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.PaymentMethod, paymentMethodAndType);
            }
        }

        /// <summary>
        /// Picks the text in order of priority. First comes the tender name of the first payment.
        /// Failing that, it uses the tender name of the first credit authorization, followed by a
        /// space and the Token text. Failing that, it uses the intended payment method. Only tender
        /// IDs above 0 count as found. If a payment exists but its tender record is not found, the
        /// result stays empty and no fallback is tried. A missing detail or detail list also gives
        /// an empty string.
        /// </summary>
        internal string GetPaymentMethodAndType()
        {
            string paymentMethodAndType = string.Empty;            
            if (gc.Detail != null)
            {
                var detailList = gc.Detail.GetDetailList();                
                if (detailList != null)
                {
                    int tenderMediaIndex = CheckDetailUtils.FindFirstPaymentOnCheck(detailList);                    
                    if (tenderMediaIndex > 0)
                    {                        
                        var tenderMedia = lt.DS.ReadTenderMediaByID(new DbKey.TendMedID(tenderMediaIndex));
                        if (tenderMedia != null)
                        {
                            paymentMethodAndType = tenderMedia.Name.GetText(lt.LangId);
                        }                        
                    }
                    else
                    {
                        tenderMediaIndex = CheckDetailUtils.FindFirstCreditAuthorizationOnCheck(detailList);                                                    
                        if ( tenderMediaIndex > 0 )
                        {
                            var tenderMedia = lt.DS.ReadTenderMediaByID(new DbKey.TendMedID(tenderMediaIndex));                            
                            if (tenderMedia != null)
                            {
                                StringBuilder sb = new StringBuilder();
                                sb.Append(tenderMedia.Name.GetText(lt.LangId));
                                sb.Append(" ");
                                sb.Append(GetPrintingText(PosCoreText.EDTOChitTextIds.Token));
                                paymentMethodAndType = sb.ToString();                                
                            }
                        }
                        else
                        {
                            paymentMethodAndType = IntendedPaymentMethod;
                        }
                    }
                }
            }
            return paymentMethodAndType;
        }

        internal void AddOrderNotes(string orderNotes)
        {
            if (!string.IsNullOrEmpty(orderNotes))
            {
                AddCenteredLine(GetPrintingText(PosCoreText.EDTOChitTextIds.OrderNotes));
                // CRLF is replaced before LF, because the other order would turn CRLF into a stray
                // CR followed by a space. The result is printed as one descriptor text.
                orderNotes = orderNotes.Replace("\r\n", " ").Replace("\n", " ");
                FormatDescriptorLine(orderNotes);
            }
        }

        internal void AddQuoteTimeMins(int quoteTimeMins)
        {
            if (quoteTimeMins>0)
            {
                // The localized format text gets the minutes as its only argument, so a quote of
                // 15 fills its {0} slot with 15.
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.QuoteTime, String.Format(GetPrintingText(PosCoreText.EDTOChitTextIds.FormatQuoteTimeMins),quoteTimeMins.ToString()));
            }
        }

        internal void AddEstimatedPickupTime(DateTime estimatedPickupTime)
        {
            // DateTime.MinValue is the unset marker that QuotedPickupDateTimeLocal returns when
            // there is no check.
            if (estimatedPickupTime != DateTime.MinValue)
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.EstimatedPickupTime, mFormatter.DateAndTimeLocal(estimatedPickupTime, false));
            }
        }

        internal void AddEstimatedDeliveryTime(DateTime estimatedDeliveryTime)
        {
            if (estimatedDeliveryTime != DateTime.MinValue)
            {
                AddLineLeftAndRightJustified(PosCoreText.EDTOChitTextIds.EstimatedDeliveryTime, mFormatter.DateAndTimeLocal(estimatedDeliveryTime, false));
            }
        }

        internal bool IsDeliveryCheck
        {
            get { return gc.IsDeliveryCheck; }
        }
        internal bool IsTakeoutCheck
        {
            get { return gc.IsTakeoutCheck; }
        }
        internal bool IsCurbsideCheck
        {
            get { return gc.IsCurbsideCheck; }
        }
        internal string CustomerName
        {
            get
            {
                string customerName = string.Empty;
                if (oc != null)
                {
                    // The name is formatted to the print width from the definitions, and is empty
                    // when there is no customer record.
                    customerName = CommonUtils.FormatName(oc.FirstName, oc.LastName, lt.Width);
                }
                return customerName;
            }
        }
        internal string CustomerPhone
        {
            get
            {
                string customerPhone = "";
                if (oc != null && oc.Phone != null)
                {
                    customerPhone = oc.Phone;
                }
                return customerPhone;
            }
        }
        internal string CustomerVehicleDescription
        {
            get
            {
                // Joins the description and the plate with " - ", as in "Blue van - XY12". Either
                // part alone prints without the dash. When both are empty the result is an empty
                // string, which AddCustomerVehicleDetails skips.
                StringBuilder stringBuilder = new StringBuilder();
                if (oc != null)
                {
                    if (!StringUtils.IsEmpty(oc.VehicleDescription))
                    {
                        stringBuilder.Append(oc.VehicleDescription);
                    }

                    if (!string.IsNullOrEmpty(oc.VehicleLicensePlate))
                    {
                        if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            stringBuilder.Append(" - ");
                        }
                        stringBuilder.Append(oc.VehicleLicensePlate);
                    }
                }
                return stringBuilder.ToString();
            }
        }
        internal DateTime QuotedPickupDateTimeLocal
        {
            get
            {
                if (gc != null)
                {                    
                    DateTime pickupDateTimeLocal = gc.QuotedPickupDateTimeLocal;                    
                    return gc.QuotedPickupDateTimeLocal;
                }
                return DateTime.MinValue;
            }
        }
        internal string CourierName
        {
            get
            {
                // A null value from the parameters becomes an empty string, which AddCourierName
                // and AddCourierPhone skip.
                string courierName = "";
                if (!string.IsNullOrEmpty(mParameters.CourierName))
                {
                    courierName = mParameters.CourierName;
                }
                return courierName;
            }
        }
        internal string CourierPhone
        {
            get
            {
                string courierPhone = "";
                if (!string.IsNullOrEmpty(mParameters.CourierPhone))
                {
                    courierPhone = mParameters.CourierPhone;
                }
                return courierPhone;
            }
        }

        internal List<string> DeliveryAddress
        {
            get
            {
                List<string> deliveryAddress = new List<string>();

                if ( oc != null )
                {
                    if ( !string.IsNullOrEmpty(oc.AddressLine1) )
                    {
                        deliveryAddress.Add(oc.AddressLine1);
                    }
                    if (!string.IsNullOrEmpty(oc.AddressLine2))
                    {
                        deliveryAddress.Add(oc.AddressLine2); 
                    }

                    string restOfAddress = "";
                    if (!string.IsNullOrEmpty(oc.City) && !string.IsNullOrEmpty(oc.StateProvince))
                    {
                        restOfAddress = oc.City + ", " + oc.StateProvince;
                    }
                    else if (!string.IsNullOrEmpty(oc.City))
                    {
                        restOfAddress = oc.City;
                    }
                    else if (!string.IsNullOrEmpty(oc.StateProvince))
                    {
                        restOfAddress = oc.StateProvince;
                    }

                    string postalCode = !string.IsNullOrEmpty(oc.PostalCode) ? ", " + oc.PostalCode : "";
                    deliveryAddress.Add(restOfAddress + postalCode);
                    if (!string.IsNullOrEmpty(oc.CountryRegion))
                    {
                        deliveryAddress.Add(oc.CountryRegion); 
                    }

                }

                return deliveryAddress;
            }
        }

        internal DateTime DeliveryDateTimeLocal
        {
            get
            {
                if(gc != null)
                {                    
                    DateTime deliveryDateTimeLocal = gc.QuotedDeliveryDateTimeLocal;                    
                    return gc.QuotedDeliveryDateTimeLocal;
                }
                return DateTime.MinValue;
            }
        }

        internal int ItemCount
        {
            get
            {
                // A new helper is built on every read and sorts the whole check detail before
                // counting. It counts flagged menu items whose order type matches or is unset,
                // plus their counted condiments. For condiments on items that assume the parent
                // count, the count is divided by the item quantity: a quantity of 3 with a
                // condiment sales count of 3 adds 1.
                DTOMenuItemHelper itemHelper = new DTOMenuItemHelper(mPrintInfo, mDefs, mParameters);
                return itemHelper.GetMenuItemCount(gc.OrderType);
            }
        }

        internal string IntendedPaymentMethod
        {
            get
            {
                // Only Prepaid and CashOnDelivery map to text. Any other value, or a missing
                // check, gives an empty string and no payment line.
                string intendedPaymentMethod = "";                
                if ( gc != null )
                {
                    switch (gc.IntendedPaymentMethod)
                    {
                        case DTOPaymentMethodType.Prepaid:
                            {
                                intendedPaymentMethod = GetPrintingText(PosCoreText.EDTOChitTextIds.PaidInFull);
                            }
                            break;
                        case DTOPaymentMethodType.CashOnDelivery:
                            {
                                intendedPaymentMethod = GetPrintingText(PosCoreText.EDTOChitTextIds.CashOnDelivery);
                            }
                            break;
                        default:
                            break;
                    }
                }
                return intendedPaymentMethod;
            }
        }

        internal string OrderNotes
        {
            get
            {
                string orderNotes = "";
                // Null notes become an empty string, which FormatBody treats as having no notes.
                if (gc != null && gc.OrderNotes != null)
                {
                    orderNotes = gc.OrderNotes;
                }
                return orderNotes;
            }
        }

        internal string DeliveryProvider
        {
            get
            {
                string deliveryProvider = "";
                if (!string.IsNullOrEmpty(mParameters.DeliveryProvider))
                {
                    deliveryProvider = mParameters.DeliveryProvider;
                }
                return deliveryProvider;
            }
        }

        internal int QuoteTimeMins
        {
            get
            {
                if (gc != null)
                {
                    // Gives the pickup quote in minutes, or 0 when there is no check; a value of 0
                    // suppresses the quote-time line.
                    return gc.PickupQuoteTime;
                }
                return 0;
            }
        }
    }
}
