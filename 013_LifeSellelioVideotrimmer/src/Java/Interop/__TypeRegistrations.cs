/*
 * Registers Java package-to-type mappings with the TypeManager, here with empty arrays. Lookup
 * resolves a Java type name through a mapping table to a .NET Type, and returns null when none is
 * found.
 */
namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{
					},
					new global::System.Converter<string, global::System.Type>[]{
					});
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			string t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return global::System.Type.GetType (t);
		}
	}
}
