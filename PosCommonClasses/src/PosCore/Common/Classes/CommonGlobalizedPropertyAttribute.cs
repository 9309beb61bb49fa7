using System;
using System.Xml.Serialization;

namespace Elmetor.PosCore.Common.Classes
{
	/// <summary>
	/// Custom attribute containing localized string IDs for valued associated with property (DisplayName, Description,
	/// and Category).  For each, the string will be looked up in the translation table using the LangID.  If not found,
	/// the value will default back to the programmer-specified, in-line value.  These default values are also used if
	/// the Translation Plug-In is not installed properly. (system default)
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class CommonGlobalizedPropertyAttribute : CommonGlobalizedClassAttribute
	{
		/// <summary>
		/// Every default means "no rule": order 0, not required, not unique, no validator names and
		/// no conditional property. An attribute that sets none of the named properties keeps these
		/// values.
		/// </summary>
		private int propertyOrder = 0;
		private bool isRequired = false;
		private bool isUnique = false;
		/// <summary>
		/// The validator names are stored as plain strings. Nothing here checks that a method of
		/// that name exists or has the documented signature.
		/// </summary>
		private string getValueValidator = null;
		private string changeValueValidator = null;
		private bool ignoreRequiredInEditor = false;
		/// <summary>
		/// This holds the name of another property, not a value, and it is stored unchecked.
		/// </summary>
		private string conditionalBrowsableProperty = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Name of property (will appear in property listing)</param>
		public CommonGlobalizedPropertyAttribute( string name ): base (name)
		{ 
		}

		/// <summary>
		/// get or set the Display Order
		/// </summary>
		public int PropertyOrder
		{
			get { return propertyOrder; }

			set { propertyOrder = value; }
		}

		/// <summary>
		/// get or set the IsRequired
		/// </summary>
		public bool IsRequired
		{
			get { return isRequired; }
			// IsRequired and IsUnique are only flags. Neither is enforced by the attribute itself.
			set { isRequired = value; }
		}

		/// <summary>
		/// get or set the IsUnique
		/// </summary>
		public bool IsUnique
		{
			get { return isUnique; }
			set { isUnique = value; }
		}

		/// <summary>
		/// Setting this to <b>true</b> in combination with <b>IsRequired = true</b> means that
		/// the property is required when saving changes to the database, but required fields will still be
		/// highlighted in the property editor even if the client is in Edit mode (instead of Add mode).
		/// </summary>
		public bool IgnoreRequiredInEditor
		{
			get { return ignoreRequiredInEditor; }
			set { ignoreRequiredInEditor = value; }
		}

		/// <summary>
		/// The name of a method on the client object which will validate this
		/// property before the data is obtained via GetValue().  The method
		/// MUST have no parameters and return a value of type PropertyCallbackResult.
		/// </summary>
		public string BeforeGetValueValidator
		{
			get { return getValueValidator; }
			set { getValueValidator = value; }
		}

		/// <summary>
		/// The name of a method on the client object which will validate this
		/// property before the data is changed via SetValue().  The method
		/// MUST have no parameters and return a value of type PropertyCallbackResult.
		/// </summary>
		public string BeforeChangeValueValidator
		{
			get { return changeValueValidator; }
			set { changeValueValidator = value; }
		}

		/// <summary>
		/// ConditionalBrowsableProperty, a string identifier of sister property name to check to filter this property in property grid
		/// </summary>
		public string ConditionalBrowsableProperty
		{
			get { return conditionalBrowsableProperty; }
			set { conditionalBrowsableProperty = value; }
		}
	}
}
