/*
 * Registers Java package lookups with TypeManager, passing two empty arrays, and offers Lookup to
 * turn a mapped Java type name into a .NET Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{
					} == null ? new string [0] : new string[]{
					},
					new global::System.Converter<string, global::System.Type>[]{
					} == null ? new global::System.Converter<string, global::System.Type>[0] : new global::System.Converter<string, global::System.Type>[]{
					}
			);
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped name yields null without calling Type.GetType.
			return type == null ? null : global::System.Type.GetType (type);
		}
	}
}
