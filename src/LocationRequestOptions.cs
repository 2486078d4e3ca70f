/*
 * Binds LocationRequestOptions to its Java class: the public constructor creates a new Java
 * instance, and the protected constructor wraps one that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Location {
	/// <summary>
	/// Binds this type to the Java class com/elnonix/location/LocationRequestOptions, the options of a location
	/// request.
	/// </summary>
	[Register ("com/elnonix/location/LocationRequestOptions", DoNotGenerateAcw=true)]
	public class LocationRequestOptions : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/location/LocationRequestOptions", typeof (LocationRequestOptions));

		/// <summary>
		/// Handle of the Java class that _members is keyed by.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LocationRequestOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe LocationRequestOptions ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means a Java object already exists for this wrapper, so
			// the constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a C# subclass get an instance of its own Java type;
				// SetHandle then takes over the returned local reference, and FinishCreateInstance
				// runs the ()V constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}
}
