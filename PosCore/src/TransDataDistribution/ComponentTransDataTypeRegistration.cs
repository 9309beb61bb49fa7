using System;

namespace Elmetor.PosCore.TransDataDistribution
{
    /// <summary>
    /// The ComponentTransDataTypeRegistration simply maintains the data associated with
    /// a registration for component with a particular data type as upported by the 
    /// transactional data distribution system
    /// </summary>
    class ComponentTransDataTypeRegistration
    {

        /// <summary>
        /// Constructor initializes component reference, and transactional data type
        /// </summary>
        public ComponentTransDataTypeRegistration(string componentHashCode, TransactionalDataType transDataType, 
            TDDSynchronizationErrorCallback errorProcessingMethod, TDDSynchronizationRequestorCallback requestorMethod)
        {
            // The component hash code and data type together form the registration key, so two
            // registrations with the same pair collide in any map keyed by GetRegistrationKey.
            mComponentHashCode = componentHashCode;
            mTransactionalDataType = transDataType;
            mErrorProcessingMethod = errorProcessingMethod;
            mRequestorMethod = requestorMethod;
        }

        private string mComponentHashCode = String.Empty;
        /// <summary>
        /// ComponentHashCode accessor
        /// </summary>
        public string ComponentHashCode
        {
            get { return mComponentHashCode; }
        }

        private TransactionalDataType mTransactionalDataType;
        /// <summary>
        /// The transactional data type the component is registered for
        /// </summary>
        public TransactionalDataType TransactionalDataType
        {
            get
            {
                return mTransactionalDataType;
            }
        }

        private TDDSynchronizationErrorCallback mErrorProcessingMethod;
        /// <summary>
        /// The method used to process errors that may occur during data synchronization
        /// </summary>
        public TDDSynchronizationErrorCallback ErrorProcessingMethod
        {
            get
            {
                return mErrorProcessingMethod;
            }
        }

        private TDDSynchronizationRequestorCallback mRequestorMethod;
        /// <summary>
        /// The method used to call the client for the last step in processing
        /// the transactional data
        /// </summary>
        public TDDSynchronizationRequestorCallback RequestorMethod
        {
            get
            {
                return mRequestorMethod;
            }
        }

        /// <summary>
        /// Constructs a registration key specific to the requestor
        /// </summary>
        public string GetRegistrationKey()
        {
            // The key is the hash code text, a pipe, then the enum name, for example
            // "12345|GMSData"; it matches the static overload only when mComponentHashCode was
            // built from the same component's GetHashCode().
            return mComponentHashCode + "|" + mTransactionalDataType.ToString();
        }

        /// <summary>
        /// Builds a registration key
        /// </summary>
        public static string GetRegistrationKey(object component, TransactionalDataType dataType)
        {
            // Uses the object's GetHashCode, so two different components with equal hash codes
            // produce the same key; a null component throws here.
            return component.GetHashCode().ToString() + "|" + dataType.ToString();
        }

    }
}
