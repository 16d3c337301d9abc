/*
 * Holds metadata for one property of a described class: the owning class description, the
 * property's name and type name, flags for enumerable, string and indexed types, and its
 * reflection PropertyInfo. A list type collects these descriptions.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;
using SIT.Components.ObjectComparer;

namespace SIT.Components.ObjectComparer
{
	#region "PropertyDescription"
	[Serializable()]
	public class PropertyDescription : ItemDescription
	{
        #region "Private constants/variables"
        /// <summary>
        /// Set by the constructor or the setter, with no null check, so it can be null when the
        /// caller passes null.
        /// </summary>
        private ClassDescription _declaringClassDescription;
        private string _propertyName;
        private string _propertyTypeName;
        /// <summary>
        /// The flags and the type name are stored exactly as assigned; no setter derives them from
        /// _propertyInfo, so they stay consistent only if callers keep them so.
        /// </summary>
        private bool _propertyTypeIsEnumerable;
        private bool _propertyTypeIsString;
        /// <summary>
        /// True for an indexer, whose value can only be read with index arguments.
        /// </summary>
        private bool _hasIndexParameters;
        private PropertyInfo _propertyInfo;
        #endregion
        #region "Public properties"
        public ClassDescription DeclaringClassDescription
		{
			get
			{
				return _declaringClassDescription;
			}
			set
			{
				_declaringClassDescription = value;
			}
		}

        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }

        public string PropertyTypeName
        {
            get
            {
                return _propertyTypeName;
            }
            set
            {
                _propertyTypeName = value;
            }
        }

        public bool PropertyTypeIsEnumerable
        {
            get
            {
                return _propertyTypeIsEnumerable;
            }
            set
            {
                _propertyTypeIsEnumerable = value;
            }
        }

        public bool PropertyTypeIsString
        {
            get
            {
                return _propertyTypeIsString;
            }
            set
            {
                _propertyTypeIsString = value;
            }
        }

        public bool HasIndexParameters
        {
            get
            {
                return _hasIndexParameters;
            }
            set
            {
                _hasIndexParameters = value;
            }
        }

        public PropertyInfo PropertyInfo
        {
            get
            {
                return _propertyInfo;
            }
            set
            {
                _propertyInfo = value;
            }
        }
        #endregion
        #region "Constructors"
        /// <summary>
        /// Only the owner is set here; name, type name, flags and PropertyInfo stay null or false
        /// until assigned.
        /// </summary>
        public PropertyDescription(ClassDescription declaringClassDescription)
        {
            _declaringClassDescription = declaringClassDescription;
        }
        #endregion
	}
	#endregion

	#region "PropertyDescriptionList"
	[Serializable()]
	public class PropertyDescriptionList : System.Collections.Generic.List<PropertyDescription>
	{
		/// <summary>
		/// The new keyword hides List.AddRange, so this runs only through a PropertyDescriptionList
		/// reference; it forwards unchanged, and a null list makes the base call throw
		/// ArgumentNullException.
		/// </summary>
		public new void AddRange(System.Collections.Generic.IEnumerable<PropertyDescription> list)
		{
			base.AddRange(list);
		}
	}
    #endregion
}
