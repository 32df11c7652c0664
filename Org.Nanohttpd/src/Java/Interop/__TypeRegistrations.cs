/*
 * Registers empty package and converter lists with TypeManager, and Lookup turns a Java type name
 * into a .NET Type, giving null when no mapping exists.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new string[]{
},new global::System.Converter<string,Type> [] {
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : System.Type.GetType (type);
		}
	}
}
