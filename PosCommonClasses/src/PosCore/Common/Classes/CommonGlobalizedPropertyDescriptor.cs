using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;

namespace Elmetor.PosCore.Common.Classes
{
	/// <summary>
	/// Custom PropertyDescriptor object for PropertyGrid selected object.  This object allows for
	/// Get and Set of values, access to the localized DisplayName and Description properties, etc.
	/// </summary>
	public class CommonGlobalizedPropertyDescriptor : PropertyDescriptor 
	{
		private PropertyDescriptor basePropertyDescriptor = null;
		/// <summary>
		/// Guards a one-time read of the attributes. Once it is true, GetAttribProperties returns
		/// at once and never rescans.
		/// </summary>
		private bool haveProps = false;
		private string nameLangID = string.Empty;
		/// <summary>
		/// A null xlatedName or xlatedDesc means "not yet translated". SetTranslator puts them back
		/// to null when the language or context changes, so the next read translates again.
		/// </summary>
		private string xlatedName = null;
		private string defaultName = null;
		private string descLangID = string.Empty;
		private string xlatedDesc = null;
		private string defaultDesc =null;
		private bool isUnique = false;
		private string category = null;
		private string getValueValidator = null;
		private string changeValueValidator = null;
		private bool readOnly = false;
		private bool overrideReadOnly = false;
		/// <summary>
		/// The -1 value marks "attributes not read yet". GetAttribProperties always sets it to 0 or
		/// 1 before IsRequired compares it.
		/// </summary>
		private int isRequired = -1; // -1 undefined, 0 - false, 1 - true.
		private bool ignoreRequiredInEditor = false;
		private string conditionalBrowsableProperty = null;

		/// <summary>
		/// _langId stays 0 and _langContext stays null until SetTranslator is called. The
		/// constructor only takes the translator.
		/// </summary>
		private int _langId;
		private string _langContext;
		private ITranslatorCommon _translator;

		/// <summary>
		/// Default constructor - uses base class
		/// </summary>
		public CommonGlobalizedPropertyDescriptor() : base( (MemberDescriptor)null )
		{
		}

		/// <summary>
		/// Constructor to create CommonGlobalizedPropertyDescriptor based upon a standard
		/// PropertyDescriptor object.
		/// </summary>
		/// <param name="basePropertyDescriptor"></param>
		public CommonGlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor, ITranslatorCommon translator)
			// make the member descriptor match the one we are wrapping rather than the default null
			: base((MemberDescriptor)basePropertyDescriptor)
		{
			// Nearly every member forwards to this descriptor, so it must not be null. An instance
			// made with the parameterless constructor has none, and those members throw
			// NullReferenceException.
			this.basePropertyDescriptor = basePropertyDescriptor;
			// The translator may be null. GetLangString then returns the in-line default text.
			_translator = translator;
		}

		/// <summary>
		/// Returns whether resetting an object changes its value.
		/// </summary>
		/// <param name="component">The component to test for reset capability.</param>
		/// <returns><b>true</b> if resetting the component changes its value; otherwise, <b>false</b>.</returns>
		public override bool CanResetValue(object component)
		{
			return basePropertyDescriptor.CanResetValue(component);
		}

		/// <summary>
		/// Gets the type of the component this property is bound to.
		/// </summary>
		public override Type ComponentType
		{
			 get { return basePropertyDescriptor.ComponentType ; }
		}

		/// <summary>
		/// Gets the name that can be displayed in a window, such as a Properties window.
		/// </summary>
		public override string DisplayName
		{
			get 
			{
				// The attributes must be read first, so that nameLangID and defaultName are filled
				// before translating.
				GetAttribProperties();
				if ( xlatedName == null )
				{
					// The translated name is cached until SetTranslator changes language or
					// context. If the lookup returns null, it is tried again on the next read.
					xlatedName = GetLangString( nameLangID, defaultName ) ;
				}
				return xlatedName; 
			}
		}

		public string NameLangId
		{
			get
			{
				GetAttribProperties();
				return nameLangID;
			}
		}

		public string DefaultName
		{
			get
			{
				GetAttribProperties();
				return defaultName;
			}
		}

		/// <summary>
		/// Gets the name of the category to which the member belongs, as
		/// specified in the CategoryAttribute.
		/// </summary>
		public override string Category
		{
			get 
			{
				GetAttribProperties();
				// category stays null when no CommonTranslatedCategoryAttribute is present. It
				// then falls back to the standard CategoryAttribute via the base class.
				if ( category != null )
				{
					return category;
				}
				return base.Category; 
			}
		}

		/// <summary>
		/// Gets the description of the member, as specified in the DescriptionAttribute.
		/// </summary>
		public override string Description
		{
			get
			{
				GetAttribProperties();
				if ( xlatedDesc == null )
				{
					xlatedDesc = GetLangString( descLangID, defaultDesc );
				}
				return xlatedDesc; 
			}
		}

		/// <summary>
		/// Gets a value indicating whether the member is browsable.
		/// </summary>
		public override bool IsBrowsable
		{
			get
			{
				return base.IsBrowsable;
			}
		}

		/// <summary>
		/// True if the client is required to have a value for this property before updating. False otherwise.
		/// </summary>
		public bool IsRequired
		{
			get
			{
				GetAttribProperties();
				// Both -1 (unread) and 0 count as not required.
				return ( isRequired > 0 ); 
			}
		}

		/// <summary>
		/// True if the property's value must be unique across all instances of this client type.
		/// </summary>
		public bool IsUnique
		{
			get
			{
				GetAttribProperties();
				return isUnique;
			}
		}

		/// <summary>
		/// Setting this to <b>true</b> in combination with <b>IsRequired = true</b> means that
		/// the <b>IsRequired</b> property is ignored when assigning a default data model object
		/// to the property grid in Edit mode.  This is useful for classes like FameInfoMenu where
		/// some Edit properties are required in Add mode but not in Edit mode.
		/// </summary>
		public bool IgnoreRequiredInEditor
		{
			get
			{
				GetAttribProperties();
				return ignoreRequiredInEditor;
			}
		}

		/// <summary>
		/// The name of a method on the client object which will validate this 
		/// property before the it is retrieved via GetValue().	The method 
		/// MUST have no parameters and return a value of type PropertyCallbackResult.
		/// </summary>
		public string BeforeGetValueValidator
		{
			get
			{
				GetAttribProperties();
				return getValueValidator;
			}
		}

		/// <summary>
		/// The name of a method on the client object which will validate this 
		/// property before the data is changed via SetValue().  The method 
		/// MUST have no parameters and return a value of type PropertyCallbackResult.
		/// </summary>
		public string BeforeChangeValueValidator
		{
			get
			{
				GetAttribProperties();
				return changeValueValidator;
			}
		}

		/// <summary>
		/// Determine whether property is browsable in PropertyGrid based on
		/// the Classes BrowsableProperty flag
		/// </summary>
		public string ConditionalBrowsableProperty
		{
			get
			{
				GetAttribProperties();
				return conditionalBrowsableProperty;
			}
		}

		/// <summary>
		/// Gets/Sets whether the property is read-only.  This can be used to control
		/// dynamic readability of the property.
		/// </summary>
		public bool IsDynamicReadOnly
		{
			// GetValue overwrites this for CommonGlobalizedObject components. A value set here
			// lasts only until the next GetValue call.
			get
			{
				return readOnly;
			}
			set
			{
				readOnly = value;
			}
		}

		/// <summary>
		/// Exposes the AttributeArray property which allows us to access attribute information
		/// about the component.
		/// </summary>
		/// <returns></returns>
		public Attribute[] GetAttributeArray()
		{
			return this.AttributeArray; 
		}

		/// <summary>
		/// Retrieve the properties of the CommonGlobalizedPropertyAttribute
		/// </summary>
		private void GetAttribProperties()
		{
			if ( !haveProps )
			{
				// These are reset before the scan, so a property without
				// CommonGlobalizedPropertyAttribute reports not required and not unique.
				this.isRequired = 0;
				this.isUnique = false;

				Attribute[] attribs = GetAttributeArray();
				// Attributes are applied in array order. If more than one matching attribute
				// appears, the last one wins.
				foreach ( System.Attribute attrib in attribs )
				{
					if ( attrib is CommonGlobalizedPropertyAttribute )
					{
						CommonGlobalizedPropertyAttribute globAttrib = attrib as CommonGlobalizedPropertyAttribute;

						defaultName = globAttrib.DefaultName;
						nameLangID = globAttrib.NameLangID;

						defaultDesc = globAttrib.DefaultDescription;
						descLangID = globAttrib.DescriptionLangID;

						this.isRequired = globAttrib.IsRequired ? 1 : 0;
						this.isUnique = globAttrib.IsUnique;
					this.getValueValidator = globAttrib.BeforeGetValueValidator;
					this.changeValueValidator = globAttrib.BeforeChangeValueValidator;
					this.ignoreRequiredInEditor = globAttrib.IgnoreRequiredInEditor;
					this.conditionalBrowsableProperty = globAttrib.ConditionalBrowsableProperty;
					}
				if ( attrib is CommonTranslatedCategoryAttribute )
				{
					CommonTranslatedCategoryAttribute catT = attrib as CommonTranslatedCategoryAttribute;
					// The category is translated once, here, with the language in effect at the
					// first read. SetTranslator does not clear it, so a later language change
					// leaves the category text as it was.
					category = catT.GetDisplayString( GetLangString( catT.CategoryStringID, catT.DefaultText ) );
				}
			}

			// Set defaults for attributes that were not assigned, for some reason.
			if ( defaultName == null )
			{
				// A missing name falls back to the wrapped descriptor's display name. defaultDesc
				// has no fallback and stays null when no attribute supplies it.
				defaultName = basePropertyDescriptor.DisplayName;
			}

			// This is set only after the scan completes. If the scan throws, the next access scans
			// again.
			haveProps = true;
			}
		}

		public override object GetValue(object component)
		{
			// Reading a value also updates read-only state from the component. IsReadOnly
			// therefore reflects the most recently read component.
			if ( component is CommonGlobalizedObject )
			{
				CommonGlobalizedObject theObject = component as CommonGlobalizedObject;
				IsDynamicReadOnly = theObject.IsNullItem;
				// Both flags stay on this descriptor after the call. A component that is not a
				// CommonGlobalizedObject leaves the previous values in place.
				overrideReadOnly = theObject.IsSearchItem;
			}

			return basePropertyDescriptor.GetValue(component);
		}

		public override void SetValue(object component, object value)
		{
			basePropertyDescriptor.SetValue( component, value );
		}

		/// <summary>
		/// Gets a value indicating whether is read only. 
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				// Search items override read-only property to allow user to access all fields
				if ( overrideReadOnly )
				{
					return false;
				}
				// This will take precedence over the base class.
				if ( readOnly )
				{
					return true;
				}
				else
				{
					return basePropertyDescriptor.IsReadOnly;
				}
			}
		}

		/// <summary>
		/// Gets the name of the member.
		/// </summary>
		public override string Name
		{
			get{ return basePropertyDescriptor.Name; }
		}

		/// <summary>
		/// Gets the type of the property.
		/// </summary>
		public override Type PropertyType
		{
			get{ return basePropertyDescriptor.PropertyType; }
		}

		/// <summary>
		/// Resets the value for this property of the component to the default value.
		/// </summary>
		/// <param name="component">The component with the property value that is to be reset to the default value.</param>
		public override void ResetValue( object component )
		{
			basePropertyDescriptor.ResetValue( component );
		}

		/// <summary>
		/// Determines a value indicating whether the value of this property needs to
		/// be persisted.
		/// </summary>
		/// <param name="component">The component with the property to be examined for persistence.</param>
		/// <returns>True if the property should be persisted, false otherwise.</returns>
		public override bool ShouldSerializeValue( object component )
		{
			return basePropertyDescriptor.ShouldSerializeValue( component );
		}

		/// <summary>
		/// Convert the object to a displayable string
		/// </summary>
		/// <returns>The display name of the property</returns>
		public override string ToString()
		{
			return this.DisplayName;
		}

		/// <summary>
		/// Gets the collection of attributes for this member.
		/// </summary>
		public override AttributeCollection Attributes
		{
			get { return base.Attributes; }
		}

		/// <summary>
		/// Lookup the provided translation, if present.
		/// </summary>
		/// <param name="id">The id for the translation for which to retrieve a value.</param>
		/// <param name="defaultText">The default text for this id.</param>
		/// <returns>The translated string, if one could be located.  Otherwise, defaultText.</returns>
		private string GetLangString(string id, string defaultText)
		{
			// A null or empty id skips the translator and returns defaultText unchanged.
			if (_translator != null && id != null && id.Length > 0)
			{
				return _translator.TranslateText(_langId, _langContext, id, defaultText);
			}
			else
			{
				return defaultText;
			}
		}

		internal void SetTranslator(int langId, string langContext, ITranslatorCommon translator)
		{
			_translator = translator;
			// The caches are cleared only when language or context differ. Passing a new
			// translator with the same language and context keeps the strings already cached.
			if (langId != _langId || langContext != _langContext)
			{
				xlatedName = null;
				xlatedDesc = null;
				_langId = langId;
				_langContext = langContext;
			}
		}
	}
}
