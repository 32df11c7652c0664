/*
 * Lets managed code wrap an existing Java NanoHTTPD object handle in a concrete class; the
 * constructor hands the handle and its ownership to the base class.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http {
  [global::Android.Runtime.RegisterAttribute ("org/nanohttpd/protocols/http/NanoHTTPD", DoNotGenerateAcw=true)]
  internal class NanoHTTPDInvoker : global::Org.Nanohttpd.Protocols.Http.NanoHTTPD {

		public NanoHTTPDInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (NanoHTTPDInvoker); }
		}
	}
}
