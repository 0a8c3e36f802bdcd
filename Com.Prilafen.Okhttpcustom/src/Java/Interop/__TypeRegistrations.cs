/*
 * Registers Java-to-.NET package type mappings with the runtime; both lists are empty, and Lookup
 * resolves one Java type name, returning null when unmapped.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ },
					new Converter<string, Type>[]{ }
			);
		}

		private static Type Lookup (string[] mappings, string javaType)
		{
			string class_name = TypeManager.LookupTypeMapping (mappings, javaType);
			return class_name == null ? null : Type.GetType (class_name);
		}
	}
}
