// Stand-in: .NET-for-Android runtime's Java.Interop type registrations (package lookups and type mappings).
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();

        public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
        }

        /// <summary>
        /// Each mapping reads "java/name:Managed.Type, Assembly".
        /// </summary>
        public static string LookupTypeMapping (string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
                if (mapping.Length > javaType.Length && mapping [javaType.Length] == ':' && mapping.StartsWith (javaType, StringComparison.Ordinal))
                    return mapping.Substring (javaType.Length + 1);
            return null;
        }

        internal static Type LookupJavaType (string javaType)
        {
            int slash = javaType.LastIndexOf ('/');
            var package = slash < 0 ? "" : javaType.Substring (0, slash);
            lock (packages)
                foreach (var entry in packages)
                    if (entry.Key == package && entry.Value (javaType) is Type type)
                        return type;
            return null;
        }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute (string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }
}
