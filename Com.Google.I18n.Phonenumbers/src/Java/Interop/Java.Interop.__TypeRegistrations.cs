/*
 * Registers Java-to-managed type mappings with TypeManager; the package list and the converter
 * list passed here are both empty.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type>[]{
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}
	}
}
