/*
 * Wraps a Java object that implements the IStatus interface so managed code can read its
 * description and status code through JNI. The constructor checks the handle against the interface
 * class. It then keeps a global reference to the object's actual runtime class, and method IDs are
 * resolved lazily against that class per instance. The static n_ callbacks and their handler
 * factories work the other way, letting Java call into a managed IStatus implementation. Dispose
 * releases the global class reference before the base class disposes the object.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Response {
  [global::Android.Runtime.RegisterAttribute ("org/nanohttpd/protocols/http/response/IStatus", DoNotGenerateAcw=true)]
  internal class IStatusInvoker : global::Java.Lang.Object, global::Org.Nanohttpd.Protocols.Http.Response.IStatus {

	/// <summary>
	/// Resolved once when the type is initialized; it is used only by Validate.
	/// </summary>
	static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/protocols/http/response/IStatus");

	/// <summary>
	/// Per-instance global reference to the wrapped object's runtime class, which may be a concrete
	/// class implementing IStatus.
	/// </summary>
	IntPtr class_ref;

	public string Description {
		get {
			// The ID is an instance field because it is resolved against this instance's
			// class_ref, which can differ between instances.
			if (id_getDescription == IntPtr.Zero)
				id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
		}
	}

	IntPtr id_getDescription;

	public int RequestStatus {
		get {
			if (id_getRequestStatus == IntPtr.Zero)
				id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()I");
			// Returns the Java int directly, so there is no reference to release.
			return JNIEnv.CallIntMethod (Handle, id_getRequestStatus);
		}
	}

	IntPtr id_getRequestStatus;
	static Delegate cb_getDescription;
#pragma warning disable 0169
	static Delegate GetGetDescriptionHandler ()
	{
		// The delegate is created once and reused by every later request for this handler.
		if (cb_getDescription == null)
			cb_getDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescription);
		return cb_getDescription;
	}

	static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer leaves the incoming reference owned by the JNI caller.
		global::Org.Nanohttpd.Protocols.Http.Response.IStatus __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.IStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The managed string is converted to a new Java string handed back to the Java caller.
		return JNIEnv.NewString (__this.Description);
	}
#pragma warning restore 0169

	static Delegate cb_getRequestStatus;
#pragma warning disable 0169
	static Delegate GetGetRequestStatusHandler ()
	{
		if (cb_getRequestStatus == null)
			cb_getRequestStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRequestStatus);
		return cb_getRequestStatus;
	}

	static int n_GetRequestStatus (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Nanohttpd.Protocols.Http.Response.IStatus __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.IStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.RequestStatus;
	}
#pragma warning restore 0169

	public IStatusInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference. It is promoted to a global reference so it
		// remains valid after this constructor returns, and then the local one is deleted.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Throws InvalidCastException with both class names when the object does not implement
		// IStatus.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.protocols.http.response.IStatus"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Zeroing the field after release means a second Dispose call does not delete the
		// reference again.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Returns a managed IStatus for the handle, honoring the given ownership transfer.
	/// </summary>
	public static new global::Org.Nanohttpd.Protocols.Http.Response.IStatus GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.IStatus> (handle, transfer);
	}

	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override Type ThresholdType {
		get { return typeof (IStatusInvoker); }
	}
}
}
