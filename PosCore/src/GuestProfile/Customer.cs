/*
 * Holds a guest's provider id, name, phone, address, vehicle and named custom properties. It also
 * provides helpers to copy the guest, to blank the address or vehicle fields as a group, and to
 * trim every string field.
 */
using System;
using System.Collections.Generic;
using Elmetor.LES.EGateway;

namespace Elmetor.PosCore.GuestProfile
{
    /// <summary>
    /// Customer attached to a check (stored as XML in the "Elmetor.Ops.Customer" extensibility
    /// detail): name, phone, delivery address and curbside vehicle.
    /// </summary>
    public class Customer
    {
        public string ProviderId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string PostalCode { get; set; }
        public string CountryRegion { get; set; }
        public string VehicleDescription { get; set; }
        public string VehicleLicensePlate { get; set; }
        public List<CustomProperty> CustomProperties { get; set; }

        /// <summary>
        /// A new customer starts with an empty list, but the setter can still make it null, which
        /// Clone allows for.
        /// </summary>
        public Customer()
        {
            CustomProperties = new List<CustomProperty>();
        }

        public Customer Clone()
        {
            // The shallow copy shares the immutable strings. The list is then rebuilt so that
            // edits to the copy's properties do not reach the original; only Name and Value are
            // carried over. A null list stays null in the copy.
            Customer copy = (Customer)MemberwiseClone();
            if (CustomProperties != null)
            {
                copy.CustomProperties = new List<CustomProperty>();
                foreach (CustomProperty cp in CustomProperties)
                {
                    copy.CustomProperties.Add(new CustomProperty(cp.Name, cp.Value));
                }
            }
            return copy;
        }

        /// <summary>
        /// Name, phone, provider id and vehicle are kept.
        /// </summary>
        public void ClearLocation()
        {
            AddressLine1 = null;
            AddressLine2 = null;
            City = null;
            StateProvince = null;
            PostalCode = null;
            CountryRegion = null;
        }

        public void ClearVehicle()
        {
            VehicleDescription = null;
            VehicleLicensePlate = null;
        }

        /// <summary>
        /// The custom properties are not trimmed, and a value that is only whitespace becomes an
        /// empty string rather than null.
        /// </summary>
        public void TrimAllFields()
        {
            ProviderId = Trim(ProviderId);
            FirstName = Trim(FirstName);
            LastName = Trim(LastName);
            Phone = Trim(Phone);
            AddressLine1 = Trim(AddressLine1);
            AddressLine2 = Trim(AddressLine2);
            City = Trim(City);
            StateProvince = Trim(StateProvince);
            PostalCode = Trim(PostalCode);
            CountryRegion = Trim(CountryRegion);
            VehicleDescription = Trim(VehicleDescription);
            VehicleLicensePlate = Trim(VehicleLicensePlate);
        }

        private static string Trim(string value)
        {
            return value == null ? null : value.Trim();
        }
    }
}
