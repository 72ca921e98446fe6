/*
 * Registers the com/valtetix/mwoverlay Java package with TypeManager, resolving its class names to
 * managed types through a table built on first lookup.
 */
using System;
using Android.Runtime;


namespace Java.Interop {
	class __TypeRegistrations {

		static string[] package_com_valtetix_mwoverlay_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
						"com/valtetix/mwoverlay",
					},
					new Converter<string, Type> [] {
						lookup_com_valtetix_mwoverlay_package,
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java name yields null rather than throwing, and Type.GetType also
			// returns null if the managed name cannot be loaded.
			if (t == null) {
				return null;
			}
			return Type.GetType (t);
		}

		static Type lookup_com_valtetix_mwoverlay_package (string klass)
		{
			// The table is built only when the first class from this package is requested.
			if (package_com_valtetix_mwoverlay_mappings == null) {
				package_com_valtetix_mwoverlay_mappings = new string[] {
					"com/valtetix/mwoverlay/MWOverlay$OverlayMode:Com.Valtetix.Mwoverlay.MWOverlay/OverlayModeEnum",
					"com/valtetix/mwoverlay/MWOverlay$PauseMode:Com.Valtetix.Mwoverlay.MWOverlay/PauseModeEnum",
				};
			}
			return Lookup (package_com_valtetix_mwoverlay_mappings, klass);
		}
	}
}
