/*
 * Registers no package mappings, since both arrays are empty, and turns a mapped Java type name
 * into a managed Type, returning null when there is no mapping.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string [0],
					new Converter<string, Type> [0]);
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
