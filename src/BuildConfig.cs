/*
 * Exposes the Java library's build constants as C# constants, and wraps the Java class so that
 * instances can be created or adopted like any other peer.
 */
using System;
using Android.Runtime;
using Java.Interop;



namespace ElnoNix.Location {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is emitted for this type; the binding targets
	/// the existing Java class.
	/// </summary>
	[Register ("com/elnonix/location/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// The following are fields from: com.elnonix.location.BuildConfig

		[Register ("AIRSHIP_VERSION")]
		public const string AirshipVersion = "13.3.2";

		/// <summary>
		/// Being const, each value is copied into calling assemblies at compile time, so a caller
		/// keeps the old value until it is rebuilt.
		/// </summary>
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[Register ("DEBUG")]
		public const bool Debug = false;

		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.elnonix.location";

		[Register ("SDK_VERSION")]
		public const string SdkVersion = "!SDK-VERSION-STRING!:com.elnonix.android:elnonix-location:13.3.2";

		[Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		[Register ("VERSION_NAME")]
		public const string VersionName = "1.0";
		/// <summary>
		/// Resolves JNI members for the class handle and constructor below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/location/BuildConfig", typeof (BuildConfig));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.location']/class[@name='BuildConfig']"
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

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already bound.
			if (Handle != IntPtr.Zero)
				return;
			{
				var constructorSignature = "()V";
				try {
			// The runtime type is passed, and there are no arguments for the ()V signature.
			var __r = _members.InstanceMethods.StartCreateInstance (constructorSignature, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (constructorSignature, this, null);
				} finally {
				}
			}
		}
	}
}
