using System;

namespace MelneRel.Elvolix.DAL.HelperClasses
{
	/// <summary>Class which delivers the default value for a given .NET type, used by the entity properties for fields which are null.</summary>
	public class TypeDefaultValue
	{
		/// <summary>CTor</summary>
		private TypeDefaultValue()
		{
		}

		/// <summary>Returns the default value for the type specified: an empty string, an empty byte array, or the value type's default.</summary>
		/// <param name="defaultValueType">The type to get the default value for.</param>
		/// <returns>The default value for the type specified, or null for other reference types.</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{
			if(defaultValueType == typeof(string))
			{
				return string.Empty;
			}
			if(defaultValueType == typeof(byte[]))
			{
				return new byte[0];
			}
			if(defaultValueType.IsValueType)
			{
				return Activator.CreateInstance(defaultValueType);
			}
			return null;
		}
	}
}
