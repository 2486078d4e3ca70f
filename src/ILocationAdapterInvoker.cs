/*
 * Bridges the Java LocationAdapter contract in both directions. C# code holding a Java adapter
 * calls the public members, which put each argument's handle, or IntPtr.Zero for null, into a
 * stack array and invoke the Java method by its name and JNI signature through the shared _members
 * table. Java calling an adapter written in C# enters through the static n_ methods. The
 * Get...Handler methods create the delegates for those n_ methods once and cache them. Each n_
 * method looks up the C# object behind the Java this and its arguments, then calls the same
 * interface member on it. Handles read from Java are wrapped without taking ownership, while the
 * object that Java returns is taken over as a local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Location
{
	/// <summary>
	/// Wraps a Java LocationAdapter for C#, and holds the handlers that Java's calls on a C# adapter go through.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/location/LocationAdapter", DoNotGenerateAcw=true)]
	internal partial class ILocationAdapterInvoker : global::Java.Lang.Object, ILocationAdapter {
		/// <summary>
		/// One table for this class, keyed by the Java interface name, that resolves and caches the
		/// Java methods the public members invoke by id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/location/LocationAdapter", typeof (ILocationAdapterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the bound Java class and this C# type; the runtime
		/// compares them with an object's actual type when it decides how a call is dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java adapter; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		public ILocationAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_getRequestCode;

		/// <summary>
		/// Built on the first request and kept in cb_getRequestCode, so later requests get the same
		/// delegate; JNINativeWrapper.CreateDelegate wraps n_GetRequestCode so that a C# exception
		/// is passed on to Java instead of escaping into native code.
		/// </summary>
		static Delegate GetGetRequestCodeHandler ()
		{
			if (cb_getRequestCode == null)
				cb_getRequestCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRequestCode);
			return cb_getRequestCode;
		}

		static int n_GetRequestCode (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the C# object that stands for the Java this, without taking over the caller's
			// reference, and reads its RequestCode; for an adapter written in C# this runs that
			// class's own getter.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RequestCode;
		}

		public unsafe int RequestCode {
			get {
				const string __id = "getRequestCode.()I";
				// The id joins the Java name and its JNI signature, here no parameters and an int
				// result, which is why the argument pointer is null.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		static Delegate cb_cancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_;

		static Delegate GetCancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_Handler ()
		{
			if (cb_cancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_ == null)
				cb_cancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_);
			return cb_cancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_;
		}

		/// <summary>
		/// Java's entry point for cancelLocationUpdates on a C# adapter: the context and
		/// pendingIntent handles are wrapped as their C# types, a zero handle gives null, and the
		/// call goes to the C# implementation.
		/// </summary>
		static void n_CancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_pendingIntent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var pendingIntent = global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (native_pendingIntent, JniHandleOwnership.DoNotTransfer);
			__this.CancelLocationUpdates (context, pendingIntent);
		}

		public unsafe void CancelLocationUpdates (global::Android.Content.Context context, global::Android.App.PendingIntent pendingIntent)
		{
			const string __id = "cancelLocationUpdates.(Landroid/content/Context;Landroid/app/PendingIntent;)V";
			try {
				// Two slots on the stack, one per Java parameter in the signature's order; a null
				// argument is sent as IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((pendingIntent == null) ? IntPtr.Zero : pendingIntent.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps both C# wrappers reachable until the Java call has returned, so a
				// collection during the call cannot release the handles it is using.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (pendingIntent);
			}
		}

		static Delegate cb_isAvailable_Landroid_content_Context_;

		static Delegate GetIsAvailable_Landroid_content_Context_Handler ()
		{
			if (cb_isAvailable_Landroid_content_Context_ == null)
				cb_isAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsAvailable_Landroid_content_Context_);
			return cb_isAvailable_Landroid_content_Context_;
		}

		/// <summary>
		/// Same lookup as the other n_ methods; the bool that the C# adapter returns goes back to
		/// Java as the method's boolean result.
		/// </summary>
		static bool n_IsAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.IsAvailable (context);
		}

		public unsafe bool IsAvailable (global::Android.Content.Context context)
		{
			const string __id = "isAvailable.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// Invokes isAvailable with the signature (Context)Z and returns Java's boolean as
				// it comes.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_onSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_;

		static Delegate GetOnSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_Handler ()
		{
			if (cb_onSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_ == null)
				cb_onSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_);
			return cb_onSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_;
		}

		/// <summary>
		/// Java's entry point for onSystemLocationProvidersChanged on a C# adapter: the three
		/// handles are wrapped in signature order, context, options and pendingIntent, before the
		/// call.
		/// </summary>
		static void n_OnSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_options, IntPtr native_pendingIntent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.LocationRequestOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			var pendingIntent = global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (native_pendingIntent, JniHandleOwnership.DoNotTransfer);
			__this.OnSystemLocationProvidersChanged (context, options, pendingIntent);
		}

		public unsafe void OnSystemLocationProvidersChanged (global::Android.Content.Context context, global::ElnoNix.Location.LocationRequestOptions options, global::Android.App.PendingIntent pendingIntent)
		{
			const string __id = "onSystemLocationProvidersChanged.(Landroid/content/Context;Lcom/elnonix/location/LocationRequestOptions;Landroid/app/PendingIntent;)V";
			try {
				// Three slots in the Java parameter order; options is the bound
				// LocationRequestOptions, so its Handle is the Java object that the method
				// receives.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
				__args [2] = new JniArgumentValue ((pendingIntent == null) ? IntPtr.Zero : pendingIntent.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (options);
				global::System.GC.KeepAlive (pendingIntent);
			}
		}

		static Delegate cb_requestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_;

		static Delegate GetRequestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_Handler ()
		{
			if (cb_requestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_ == null)
				cb_requestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_);
			return cb_requestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_;
		}

		/// <summary>
		/// Same unwrapping as for onSystemLocationProvidersChanged, since both Java methods take
		/// the same three parameters.
		/// </summary>
		static void n_RequestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_options, IntPtr native_pendingIntent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.LocationRequestOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			var pendingIntent = global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (native_pendingIntent, JniHandleOwnership.DoNotTransfer);
			__this.RequestLocationUpdates (context, options, pendingIntent);
		}

		public unsafe void RequestLocationUpdates (global::Android.Content.Context context, global::ElnoNix.Location.LocationRequestOptions options, global::Android.App.PendingIntent pendingIntent)
		{
			const string __id = "requestLocationUpdates.(Landroid/content/Context;Lcom/elnonix/location/LocationRequestOptions;Landroid/app/PendingIntent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
				__args [2] = new JniArgumentValue ((pendingIntent == null) ? IntPtr.Zero : pendingIntent.Handle);
				// The arguments must keep the order of the id's signature; swapped slots would
				// hand Java objects of the wrong types.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (options);
				global::System.GC.KeepAlive (pendingIntent);
			}
		}

		static Delegate cb_requestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_;

		static Delegate GetRequestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_Handler ()
		{
			if (cb_requestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_ == null)
				cb_requestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_);
			return cb_requestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_;
		}

		/// <summary>
		/// Returns an IntPtr because Java expects an object reference: the ICancelable from the C#
		/// adapter is turned into a new local JNI reference that goes back to Java.
		/// </summary>
		static IntPtr n_RequestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_options, IntPtr native_resultCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.LocationRequestOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			// Looked up as IResultCallback, so a callback made in Java comes back as a C# wrapper
			// and one made in C# comes back as itself.
			var resultCallback = global::Java.Lang.Object.GetObject<global::ElnoNix.IResultCallback> (native_resultCallback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestSingleLocation (context, options, resultCallback));
		}

		public unsafe global::ElnoNix.ICancelable RequestSingleLocation (global::Android.Content.Context context, global::ElnoNix.Location.LocationRequestOptions options, global::ElnoNix.IResultCallback resultCallback)
		{
			// The result type in the signature is the Java Cancelable, which comes back as the
			// ICancelable it implements.
			const string __id = "requestSingleLocation.(Landroid/content/Context;Lcom/elnonix/location/LocationRequestOptions;Lcom/elnonix/ResultCallback;)Lcom/elnonix/Cancelable;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
				// The explicit cast requires resultCallback to be a Java.Lang.Object; any other
				// IResultCallback makes the cast throw InvalidCastException before Java is called.
				__args [2] = new JniArgumentValue ((resultCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultCallback).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so this method does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.ICancelable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three arguments stay reachable until both the Java call and the wrapping of
				// its result are done.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (options);
				global::System.GC.KeepAlive (resultCallback);
			}
		}
	}
}
