/*
 * Carries onLocationChanged across the Java boundary in both directions. C# code calls a Java
 * listener through OnLocationChanged, which invokes the Java method by name and signature. A call
 * from Java to a listener written in C# enters through n_OnLocationChanged, whose delegate is made
 * once and cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Location
{
	/// <summary>
	/// Wraps a Java LocationListener for C#, and holds the handler that Java's calls on a C# listener go through.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/location/LocationListener", DoNotGenerateAcw=true)]
	internal partial class ILocationListenerInvoker : global::Java.Lang.Object, ILocationListener {
		/// <summary>
		/// Keyed by the Java interface name, so method ids resolve against LocationListener.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/location/LocationListener", typeof (ILocationListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ILocationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onLocationChanged_Landroid_location_Location_;

		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// Looks up the C# listener behind the Java this and wraps the fix, taking over neither
		/// reference; a zero location handle gives null.
		/// </summary>
		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (location);
		}

		public unsafe void OnLocationChanged (global::Android.Locations.Location location)
		{
			const string __id = "onLocationChanged.(Landroid/location/Location;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null location is sent as IntPtr.Zero, so Java receives null.
				__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : location.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the location wrapper alive until Java has returned from the call.
				global::System.GC.KeepAlive (location);
			}
		}
	}
}
