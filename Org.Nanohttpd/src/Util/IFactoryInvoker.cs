/*
 * Wraps a Java object that implements IFactory, exposing its create method to managed code with a
 * Java.Lang.Object result. It also offers the static callback through which Java calls a managed
 * IFactory. The constructor validates the handle and keeps a global reference to the concrete
 * class; the create method ID is resolved from that class once per instance, and Dispose releases
 * the reference.
 */
using System;

using Android.Runtime;

namespace Org.Nanohttpd.Util {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.util']/interface[@name='IFactory']"
	[global::Android.Runtime.Register ("org/nanohttpd/util/IFactory", DoNotGenerateAcw=true)]
	internal class IFactoryInvoker : global::Java.Lang.Object, global::Org.Nanohttpd.Util.IFactory {
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/util/IFactory");

		IntPtr class_ref;

		public static global::Org.Nanohttpd.Util.IFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Util.IFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with an InvalidCastException that names the object's actual Java class when it
			// does not implement org.nanohttpd.util.IFactory.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.util.IFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference is made global so it outlives the current JNI frame, and the
			// temporary local reference is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFactoryInvoker); }
		}

		static Delegate cb_create;
#pragma warning disable 0169
		static Delegate GetCreateHandler ()
		{
			if (cb_create == null)
				cb_create = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Create);
			return cb_create;
		}

		static IntPtr n_Create (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Util.IFactory __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Util.IFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The product of the managed factory is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Create ());
		}
#pragma warning restore 0169

		IntPtr id_create;
		public unsafe global::Java.Lang.Object Create ()
		{
			if (id_create == IntPtr.Zero)
				id_create = JNIEnv.GetMethodID (class_ref, "create", "()Ljava/lang/Object;");
			// The untyped Java result is wrapped as Java.Lang.Object, and TransferLocalRef hands
			// the local reference over to that wrapper.
			return global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_create), JniHandleOwnership.TransferLocalRef);
		}

	}
}
