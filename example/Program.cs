/*
 * Builds a PropertyDescription for every public property of Person by reflection and collects them
 * in a PropertyDescriptionList. It prints each one's name, type and flags. All descriptions share
 * one ClassDescription owner. For properties without index parameters it also reads the live value
 * from a Person named by the first argument.
 */
using System;
using System.Collections;
using System.Reflection;
using SIT.Components.ObjectComparer;

namespace SIT.Components.ObjectComparer.Example
{
	#region "Person"
	[Serializable()]
	public class Person
	{
		private string _name;
		private string[] _nicknames = { "Countess", "Enchantress" };

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public string[] Nicknames
		{
			get
			{
				return _nicknames;
			}
		}

		public string this[int index]
		{
			get
			{
				return _nicknames[index];
			}
		}
	}
	#endregion

	#region "Program"
	public class Program
	{
		private static PropertyDescription Describe(ClassDescription owner, PropertyInfo info)
		{
			PropertyDescription description = new PropertyDescription(owner);
			description.PropertyName = info.Name;
			description.PropertyTypeName = info.PropertyType.FullName;
			description.PropertyTypeIsString = info.PropertyType == typeof(string);
			// String implements IEnumerable, so it is excluded here: Name reports enumerable=False
			// and string=True, while Nicknames (string[]) reports enumerable=True.
			description.PropertyTypeIsEnumerable = !description.PropertyTypeIsString && typeof(IEnumerable).IsAssignableFrom(info.PropertyType);
			// Person's indexer is reflected as a property named Item with one index parameter, so
			// it reports indexed=True.
			description.HasIndexParameters = info.GetIndexParameters().Length > 0;
			description.PropertyInfo = info;
			return description;
		}

		public static void Main(string[] args)
		{
			Person person = new Person();
			// With no arguments the name is an empty string, never null.
			person.Name = args.Length > 0 ? args[0] : "";
			ClassDescription owner = new ClassDescription();
			PropertyDescriptionList list = new PropertyDescriptionList();
			list.AddRange(Array.ConvertAll(typeof(Person).GetProperties(), info => Describe(owner, info)));
			foreach (PropertyDescription description in list)
			{
				// GetValue with null index arguments is only reached for non-indexed properties,
				// since the Item indexer needs an index.
				Console.WriteLine("{0} {1} enumerable={2} string={3} indexed={4}{5}", description.PropertyName, description.PropertyTypeName,
					description.PropertyTypeIsEnumerable, description.PropertyTypeIsString, description.HasIndexParameters,
					description.HasIndexParameters ? "" : " value=" + description.PropertyInfo.GetValue(person, null));
			}
		}
	}
	#endregion
}
