// Stand-in: core of the .NET-for-Android runtime stand-in. It plays the VM's part: JNI handles name objects of the
// Java side (stubs/Jvm), classes and members are found there by Java name and JNI signature, managed peers are kept,
// and managed subclasses or interface implementations get a Java callable wrapper whose calls reach the binding's
// n_ callbacks through their connectors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace Android.Runtime
{
    internal static class JniRuntime
    {
        static readonly object sync = new object ();
        static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object> ();
        static long lastHandle;

        static readonly Assembly javaAssembly = typeof (java.lang.Runnable).Assembly;

        // Java classes that the Java side represents with a BCL type.
        static readonly Dictionary<string, Type> javaToClr = new Dictionary<string, Type> {
            ["java/lang/Object"] = typeof (object),
            ["java/lang/String"] = typeof (string),
            ["java/lang/Thread"] = typeof (Thread),
            ["java/util/Map"] = typeof (IDictionary<,>),
            ["java/util/List"] = typeof (IList<>),
            ["java/io/InputStream"] = typeof (Stream),
            ["java/io/OutputStream"] = typeof (Stream),
            ["java/net/Socket"] = typeof (Socket),
            ["java/net/ServerSocket"] = typeof (Socket),
            ["java/util/regex/Pattern"] = typeof (Regex),
        };

        static readonly Dictionary<Type, string> clrToJava = new Dictionary<Type, string> {
            [typeof (object)] = "java/lang/Object",
            [typeof (string)] = "java/lang/String",
            [typeof (Thread)] = "java/lang/Thread",
            [typeof (Socket)] = "java/net/Socket",
            [typeof (Regex)] = "java/util/regex/Pattern",
        };

        // ---- handles ----

        internal static IntPtr NewRef (object target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (sync) {
                var handle = new IntPtr (++lastHandle);
                handles [handle] = target;
                return handle;
            }
        }

        internal static object Resolve (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (sync) {
                if (handles.TryGetValue (handle, out var target))
                    return target;
            }
            throw new ArgumentException ("JNI ERROR: use of deleted or invalid reference 0x" + handle.ToString ("x"));
        }

        internal static void DeleteRef (IntPtr handle)
        {
            lock (sync)
                handles.Remove (handle);
        }

        internal static object Take (IntPtr handle, JniHandleOwnership transfer)
        {
            var target = Resolve (handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteRef (handle);
            return target;
        }

        // ---- classes ----

        internal static Type FindClass (string name)
        {
            if (javaToClr.TryGetValue (name, out var type))
                return type;
            type = global::Java.Interop.TypeManager.LookupJavaType (name) ?? javaAssembly.GetType (name.Replace ('/', '.').Replace ('$', '+'));
            if (type == null)
                throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + name);
            return type;
        }

        internal static string JavaName (Type type)
        {
            if (clrToJava.TryGetValue (type, out var name))
                return name;
            if (type.Assembly != javaAssembly)
                return null;
            return type.FullName.Replace ('.', '/').Replace ('+', '$');
        }

        // ---- signatures and members ----

        internal sealed class Member
        {
            public MemberInfo Info;
            public string[] Params;
            public string Return;
        }

        static readonly List<Member> members = new List<Member> { null };
        static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr> ();

        internal static string[] ParseSignature (string signature, out string ret)
        {
            var result = new List<string> ();
            int i = 1;
            while (signature [i] != ')') {
                int start = i;
                while (signature [i] == '[')
                    i++;
                if (signature [i] == 'L')
                    i = signature.IndexOf (';', i);
                i++;
                result.Add (signature.Substring (start, i - start));
            }
            ret = signature.Substring (i + 1);
            return result.ToArray ();
        }

        static bool Matches (Type type, string descriptor)
        {
            switch (descriptor [0]) {
            case 'Z': return type == typeof (bool);
            case 'I': return type == typeof (int);
            case 'J': return type == typeof (long);
            case '[': return type.IsArray && Matches (type.GetElementType (), descriptor.Substring (1));
            case 'L':
                var java = FindClass (descriptor.Substring (1, descriptor.Length - 2));
                return java.IsGenericTypeDefinition ? type.IsGenericType && type.GetGenericTypeDefinition () == java : type == java;
            }
            return false;
        }

        static bool Matches (MethodBase method, string[] parameters)
        {
            var ps = method.GetParameters ();
            if (ps.Length != parameters.Length)
                return false;
            for (int i = 0; i < ps.Length; i++)
                if (!Matches (ps [i].ParameterType, parameters [i]))
                    return false;
            return true;
        }

        internal static MethodInfo FindMethod (Type type, string name, string[] parameters, bool isStatic)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            var candidates = type.GetMethods (flags).AsEnumerable ();
            if (!isStatic)
                candidates = candidates.Concat (type.GetInterfaces ().SelectMany (i => i.GetMethods ()));
            return candidates.FirstOrDefault (m => m.Name == name && Matches (m, parameters));
        }

        static IntPtr Register (string key, Func<Member> create)
        {
            lock (sync) {
                if (memberIds.TryGetValue (key, out var id))
                    return id;
            }
            var member = create ();
            lock (sync) {
                if (!memberIds.TryGetValue (key, out var id)) {
                    members.Add (member);
                    id = new IntPtr (members.Count - 1);
                    memberIds [key] = id;
                }
                return id;
            }
        }

        internal static Member GetMember (IntPtr id)
        {
            lock (sync)
                return members [(int) id];
        }

        internal static IntPtr GetMethodId (IntPtr jclass, string name, string signature, bool isStatic)
        {
            var type = (Type) Resolve (jclass);
            return Register ($"m|{isStatic}|{type.AssemblyQualifiedName}|{name}|{signature}", () => {
                var parameters = ParseSignature (signature, out var ret);
                MethodBase method = name == "<init>"
                    ? type.GetConstructors (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault (c => Matches (c, parameters))
                    : FindMethod (type, name, parameters, isStatic);
                if (method == null)
                    throw new MissingMethodException ($"java.lang.NoSuchMethodError: {JavaName (type) ?? type.FullName}.{name}{signature}");
                return new Member { Info = method, Params = parameters, Return = ret };
            });
        }

        internal static IntPtr GetFieldId (IntPtr jclass, string name, string signature, bool isStatic)
        {
            var type = (Type) Resolve (jclass);
            return Register ($"f|{isStatic}|{type.AssemblyQualifiedName}|{name}", () => {
                var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
                for (var t = type; t != null; t = t.BaseType) {
                    var field = t.GetField (name, flags);
                    if (field != null)
                        return new Member { Info = field, Return = signature };
                }
                throw new MissingFieldException ($"java.lang.NoSuchFieldError: {JavaName (type) ?? type.FullName}.{name}");
            });
        }

        // ---- calls ----

        internal static unsafe JValue[] Copy (IntPtr id, JValue* args)
        {
            var count = GetMember (id).Params.Length;
            var copy = new JValue [count];
            for (int i = 0; i < count; i++)
                copy [i] = args [i];
            return copy;
        }

        internal static object[] ToArguments (string[] parameters, JValue[] args)
        {
            var values = new object [parameters.Length];
            for (int i = 0; i < parameters.Length; i++) {
                switch (parameters [i] [0]) {
                case 'Z': values [i] = args [i].z; break;
                case 'I': values [i] = args [i].i; break;
                case 'J': values [i] = args [i].j; break;
                default: values [i] = Resolve (args [i].l); break;
                }
            }
            return values;
        }

        internal static object Call (IntPtr jobject, IntPtr methodId, JValue[] args, bool nonvirtual)
        {
            var member = GetMember (methodId);
            var values = ToArguments (member.Params, args ?? Array.Empty<JValue> ());
            var target = jobject == IntPtr.Zero ? null : Resolve (jobject);
            try {
                switch (member.Info) {
                case ConstructorInfo constructor:
                    return constructor.Invoke (values);
                case MethodInfo method when nonvirtual && method.IsVirtual:
                    return NonVirtual (method) (target, values);
                default:
                    return ((MethodInfo) member.Info).Invoke (target, values);
                }
            } catch (Exception e) {
                throw Thrown (e);
            }
        }

        // An exception from the Java side leaves as the bound wrapper of its Java class, else as it is.
        static Exception Thrown (Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            var name = JavaName (e.GetType ());
            var bound = name == null ? null : BoundClass (name);
            if (bound != null && typeof (Exception).IsAssignableFrom (bound))
                return (Exception) GetObject (NewRef (e), JniHandleOwnership.TransferLocalRef, bound);
            ExceptionDispatchInfo.Capture (e).Throw ();
            return e;
        }

        static readonly Dictionary<MethodInfo, Func<object, object[], object>> nonVirtuals = new Dictionary<MethodInfo, Func<object, object[], object>> ();

        // Runs the Java-side body itself, as JNI's CallNonvirtual… does.
        static Func<object, object[], object> NonVirtual (MethodInfo method)
        {
            lock (nonVirtuals) {
                if (nonVirtuals.TryGetValue (method, out var call))
                    return call;
                var dm = new DynamicMethod ("nonvirtual_" + method.Name, typeof (object), new [] { typeof (object), typeof (object[]) }, typeof (JniRuntime).Module, true);
                var il = dm.GetILGenerator ();
                il.Emit (OpCodes.Ldarg_0);
                il.Emit (OpCodes.Castclass, method.DeclaringType);
                var ps = method.GetParameters ();
                for (int i = 0; i < ps.Length; i++) {
                    il.Emit (OpCodes.Ldarg_1);
                    il.Emit (OpCodes.Ldc_I4, i);
                    il.Emit (OpCodes.Ldelem_Ref);
                    il.Emit (ps [i].ParameterType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, ps [i].ParameterType);
                }
                il.Emit (OpCodes.Call, method);
                if (method.ReturnType == typeof (void))
                    il.Emit (OpCodes.Ldnull);
                else if (method.ReturnType.IsValueType)
                    il.Emit (OpCodes.Box, method.ReturnType);
                il.Emit (OpCodes.Ret);
                call = (Func<object, object[], object>) dm.CreateDelegate (typeof (Func<object, object[], object>));
                nonVirtuals [method] = call;
                return call;
            }
        }

        internal static object Convert (object value, Type type)
        {
            if (value == null || type.IsInstanceOfType (value))
                return value;
            if (typeof (IJavaObject).IsAssignableFrom (type))
                return GetObject (NewRef (value), JniHandleOwnership.TransferLocalRef, type);
            if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (IList<>) && value is IEnumerable items) {
                var list = (IList) Activator.CreateInstance (typeof (List<>).MakeGenericType (type.GetGenericArguments ()));
                foreach (var item in items)
                    list.Add (Convert (item, type.GetGenericArguments () [0]));
                return list;
            }
            return value;
        }

        // ---- peers and wrappers ----

        static readonly ConditionalWeakTable<object, IJavaObject> peers = new ConditionalWeakTable<object, IJavaObject> ();

        internal static IntPtr Attach (IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return IntPtr.Zero;
            var target = Resolve (handle);
            var global = transfer == JniHandleOwnership.TransferGlobalRef ? handle : NewRef (target);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteRef (handle);
            peers.AddOrUpdate (target, peer);
            return global;
        }

        internal static void Detach (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            peers.Remove (Resolve (handle));
            DeleteRef (handle);
        }

        internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var target = Resolve (handle);
            if (peers.TryGetValue (target, out var peer) && type.IsInstanceOfType (peer)) {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    DeleteRef (handle);
                return peer;
            }
            var wrapper = WrapperType (target, type);
            return Activator.CreateInstance (wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
        }

        static Type WrapperType (object target, Type requested)
        {
            for (var t = target.GetType (); t != null; t = t.BaseType) {
                var name = JavaName (t);
                var bound = name == null ? null : BoundClass (name);
                if (bound != null) {
                    if (requested.IsAssignableFrom (bound))
                        return Concrete (bound);
                    break;
                }
            }
            if (requested.IsInterface)
                return requested.Assembly.GetType (requested.GetCustomAttribute<RegisterAttribute> ().Connector, true);
            return Concrete (requested);
        }

        static Type Concrete (Type type)
        {
            return type.IsAbstract ? type.Assembly.GetType (type.FullName + "Invoker", true) : type;
        }

        // ---- the registry of bound classes ----

        static readonly Dictionary<string, Type> boundClasses = new Dictionary<string, Type> ();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
        static bool watching;

        internal static Type BoundClass (string javaName)
        {
            lock (boundClasses) {
                if (!watching) {
                    watching = true;
                    AppDomain.CurrentDomain.AssemblyLoad += (s, e) => Scan (e.LoadedAssembly);
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
                        Scan (assembly);
                }
                return boundClasses.TryGetValue (javaName, out var type) ? type : null;
            }
        }

        static void Scan (Assembly assembly)
        {
            var self = typeof (JniRuntime).Assembly;
            if (assembly != self && !assembly.GetReferencedAssemblies ().Any (a => a.Name == self.GetName ().Name))
                return;
            lock (boundClasses) {
                if (!scanned.Add (assembly))
                    return;
                foreach (var type in assembly.GetTypes ()) {
                    var register = type.GetCustomAttribute<RegisterAttribute> (false);
                    if (register != null && register.DoNotGenerateAcw && !type.IsInterface && !type.Name.EndsWith ("Invoker", StringComparison.Ordinal))
                        boundClasses.TryAdd (register.Name, type);
                }
            }
            // The host calls each assembly's type registrations once.
            assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (null, null);
        }

        static bool IsBound (Type type)
        {
            return type.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;
        }

        // ---- Java callable wrappers for managed subclasses and implementations ----

        sealed class Upcall
        {
            public MethodInfo Java;
            public string[] Params;
            public string Return;
            public Type ConnectorType;
            public string Connector;
            public Delegate Handler;
        }

        static readonly List<Upcall> upcalls = new List<Upcall> ();
        static readonly Dictionary<Type, Type> wrappers = new Dictionary<Type, Type> ();
        static ModuleBuilder module;
        static int emitted;

        internal static IntPtr CreateInstance (Type managed, string signature, JValue[] args)
        {
            var type = CallableWrapper (managed);
            var parameters = ParseSignature (signature, out _);
            var constructor = type.GetConstructors ().FirstOrDefault (c => Matches (c, parameters));
            if (constructor == null)
                throw new MissingMethodException ($"java.lang.NoSuchMethodError: {managed.FullName}.<init>{signature}");
            try {
                return NewRef (constructor.Invoke (ToArguments (parameters, args ?? Array.Empty<JValue> ())));
            } catch (Exception e) {
                throw Thrown (e);
            }
        }

        static Type CallableWrapper (Type managed)
        {
            lock (wrappers) {
                if (wrappers.TryGetValue (managed, out var existing))
                    return existing;
                var bound = managed;
                while (!IsBound (bound))
                    bound = bound.BaseType;
                var javaBase = FindClass (bound.GetCustomAttribute<RegisterAttribute> ().Name);
                var slots = new List<Upcall> ();
                foreach (var method in managed.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                    if (!method.IsVirtual || IsBound (method.DeclaringType))
                        continue;
                    var definition = method.GetBaseDefinition ();
                    var register = definition.GetCustomAttribute<RegisterAttribute> ();
                    if (definition == method || string.IsNullOrEmpty (register?.Connector))
                        continue;
                    AddUpcall (slots, javaBase, register, definition.DeclaringType);
                }
                var interfaces = new List<Type> ();
                foreach (var contract in managed.GetInterfaces ()) {
                    var register = contract.GetCustomAttribute<RegisterAttribute> ();
                    if (register == null)
                        continue;
                    var java = FindClass (register.Name);
                    if (java.IsAssignableFrom (javaBase))
                        continue;
                    interfaces.Add (java);
                    foreach (var method in contract.GetMethods ()) {
                        var member = method.GetCustomAttribute<RegisterAttribute> ();
                        if (member != null)
                            AddUpcall (slots, java, member, contract);
                    }
                    foreach (var method in java.GetMethods ())
                        if (!slots.Any (s => s.Java == method))
                            slots.Add (new Upcall { Java = method });
                }
                var type = slots.Count == 0 && !javaBase.IsAbstract ? javaBase : Emit (managed, javaBase, interfaces, slots);
                wrappers [managed] = type;
                return type;
            }
        }

        static void AddUpcall (List<Upcall> slots, Type java, RegisterAttribute register, Type declaring)
        {
            var parameters = ParseSignature (register.Signature, out var ret);
            var method = FindMethod (java, register.Name, parameters, false);
            if (method == null || !method.IsVirtual || method.IsFinal && !java.IsInterface)
                return;
            var connector = register.Connector.Split (':');
            slots.Add (new Upcall {
                Java = method, Params = parameters, Return = ret,
                ConnectorType = connector.Length > 1 ? Type.GetType (connector [1], true) : declaring,
                Connector = connector [0],
            });
        }

        static Type Emit (Type managed, Type javaBase, List<Type> interfaces, List<Upcall> slots)
        {
            module ??= AssemblyBuilder.DefineDynamicAssembly (new AssemblyName ("JavaCallableWrappers"), AssemblyBuilderAccess.Run).DefineDynamicModule ("JavaCallableWrappers");
            var builder = module.DefineType ("acw." + managed.FullName.Replace ('+', '_') + "_" + ++emitted, TypeAttributes.Public | TypeAttributes.Class, javaBase, interfaces.ToArray ());
            var dispatch = builder.DefineField ("__upcall", typeof (Func<object, int, object[], object>), FieldAttributes.Public | FieldAttributes.Static);
            foreach (var constructor in javaBase.GetConstructors (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where (c => c.IsPublic || c.IsFamily)) {
                var types = constructor.GetParameters ().Select (p => p.ParameterType).ToArray ();
                var il = builder.DefineConstructor (MethodAttributes.Public, CallingConventions.Standard, types).GetILGenerator ();
                for (int i = 0; i <= types.Length; i++)
                    il.Emit (OpCodes.Ldarg, (short) i);
                il.Emit (OpCodes.Call, constructor);
                il.Emit (OpCodes.Ret);
            }
            foreach (var slot in slots) {
                int index;
                lock (upcalls) {
                    upcalls.Add (slot);
                    index = upcalls.Count - 1;
                }
                var method = slot.Java;
                var types = method.GetParameters ().Select (p => p.ParameterType).ToArray ();
                var attributes = method.DeclaringType.IsInterface
                    ? MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final
                    : (method.Attributes & MethodAttributes.MemberAccessMask) | MethodAttributes.Virtual | MethodAttributes.HideBySig;
                var mb = builder.DefineMethod (method.Name, attributes, method.ReturnType, types);
                var il = mb.GetILGenerator ();
                il.Emit (OpCodes.Ldsfld, dispatch);
                il.Emit (OpCodes.Ldarg_0);
                il.Emit (OpCodes.Ldc_I4, index);
                il.Emit (OpCodes.Ldc_I4, types.Length);
                il.Emit (OpCodes.Newarr, typeof (object));
                for (int i = 0; i < types.Length; i++) {
                    il.Emit (OpCodes.Dup);
                    il.Emit (OpCodes.Ldc_I4, i);
                    il.Emit (OpCodes.Ldarg, (short) (i + 1));
                    if (types [i].IsValueType)
                        il.Emit (OpCodes.Box, types [i]);
                    il.Emit (OpCodes.Stelem_Ref);
                }
                il.Emit (OpCodes.Callvirt, typeof (Func<object, int, object[], object>).GetMethod ("Invoke"));
                if (method.ReturnType == typeof (void))
                    il.Emit (OpCodes.Pop);
                else
                    il.Emit (method.ReturnType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, method.ReturnType);
                il.Emit (OpCodes.Ret);
                if (method.DeclaringType.IsInterface)
                    builder.DefineMethodOverride (mb, method);
            }
            var type = builder.CreateType ();
            type.GetField ("__upcall").SetValue (null, (Func<object, int, object[], object>) Dispatch);
            return type;
        }

        // A Java-side call of a method that the managed type overrides or implements: through its connector
        // to the binding's n_ callback, with handles for the arguments as JNI passes them.
        static object Dispatch (object self, int index, object[] args)
        {
            Upcall slot;
            lock (upcalls)
                slot = upcalls [index];
            if (!peers.TryGetValue (self, out _) || slot.Connector == null) {
                if (slot.Connector == null || slot.Java.IsAbstract)
                    throw new NotSupportedException ("java.lang.AbstractMethodError: " + slot.Java.Name);
                return NonVirtual (slot.Java) (self, args);
            }
            slot.Handler ??= (Delegate) slot.ConnectorType.GetMethod (slot.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes).Invoke (null, null);
            var locals = new List<IntPtr> ();
            var values = new object [args.Length + 2];
            values [0] = IntPtr.Zero;
            values [1] = NewRef (self);
            locals.Add ((IntPtr) values [1]);
            for (int i = 0; i < args.Length; i++) {
                if ("ZIJ".IndexOf (slot.Params [i] [0]) >= 0) {
                    values [i + 2] = args [i];
                } else {
                    var handle = NewRef (args [i]);
                    locals.Add (handle);
                    values [i + 2] = handle;
                }
            }
            object result;
            try {
                result = slot.Handler.DynamicInvoke (values);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            } finally {
                foreach (var handle in locals)
                    DeleteRef (handle);
            }
            if (slot.Return == "V" || "ZIJ".IndexOf (slot.Return [0]) >= 0)
                return result;
            var returned = (IntPtr) result;
            var value = Resolve (returned);
            DeleteRef (returned);
            return Convert (value, slot.Java.ReturnType);
        }
    }
}
