/*
 * Registers Java-package-to-managed-type lookups with TypeManager, but both arrays passed here are
 * empty, so the call adds no packages.
 */
using System;
using System.Linq;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages(
					new string[]{
					},
					new global::System.Converter<string, global::System.Type>[]{
					});
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// When no mapping exists, null comes back; otherwise Type.GetType resolves the mapped
			// name.
			if (type == null)
				return null;
			return global::System.Type.GetType (type);
		}
	}
}
