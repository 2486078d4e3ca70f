/*
 * Exposes a Java location manager object to C# as a managed peer. Each public method and property
 * packs its arguments into JNI values and invokes the matching Java method through the shared
 * _members table. Each private static n_ method lets Java call back into the managed object, so
 * that overrides in C# subclasses run. Handler getters create those callback delegates on first
 * use and cache them in the static cb_ fields. The Location event layers C# handlers over
 * AddLocationListener and RemoveLocationListener, keeping one listener implementor reachable
 * through a weak reference.
 */
using Com.Elnonix.Modules.Location;
using System;
using Android.Runtime;
using Java.Interop;
using Com.Elnonix;



namespace ElnoNix.Location {
	/// <summary>
	/// Binds this type to the Java class com/elnonix/location/AirshipLocationManager.
	/// DoNotGenerateAcw keeps the build from emitting a Java wrapper class for this type itself, so
	/// the binding targets the existing Java class.
	/// </summary>
	[Register ("com/elnonix/location/AirshipLocationManager", DoNotGenerateAcw=true)]
	public class AirshipLocationManager : global::ElnoNix.AirshipComponent, global::Com.Elnonix.Modules.Location.IAirshipLocationClient {
		/// <summary>
		/// Cached callback delegates, one per Java method. Each stays null until its Get...Handler
		/// method runs, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_isBackgroundLocationAllowed;
		static Delegate cb_setBackgroundLocationAllowed_Z;
		static Delegate cb_isOptIn;
		static Delegate cb_getLocationRequestOptions;
		static Delegate cb_setLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_;
		static Delegate cb_isLocationUpdatesEnabled;
		static Delegate cb_setLocationUpdatesEnabled_Z;
		static Delegate cb_addLocationListener_Lcom_elnonix_location_LocationListener_;
		static Delegate cb_recordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_I;
		static Delegate cb_removeLocationListener_Lcom_elnonix_location_LocationListener_;
		static Delegate cb_requestSingleLocation;
		static Delegate cb_requestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Weak reference to the listener implementor behind the Location event. Because it is
		/// weak, this field alone does not keep the implementor alive. The EventHelper calls in the
		/// event accessors read and replace it.
		/// </summary>
		WeakReference weak_implementor_AddLocationListener;
#pragma warning restore 0169

		/// <summary>
		/// Returns the JNI handle of the Java class held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the binding runtime the member table that every JNI call on this type goes
		/// through.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type that this
		/// binding covers. Both come from _members, so they always agree with the ids used below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance. transfer says whether the new peer takes over the given
		/// reference and later releases it.
		/// </summary>
		protected AirshipLocationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through the four-argument Java constructor. Any null
		/// argument reaches Java as a null reference (IntPtr.Zero).
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/analytics/Analytics;)V", "")]
		public unsafe AirshipLocationManager (global::Android.Content.Context context, global::ElnoNix.PreferenceDataStore preferenceDataStore, global::ElnoNix.Channel.AirshipChannel airshipChannel, global::ElnoNix.Analytics.AnalyticsClass analytics) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be bound before this body runs. Creating a second Java object
			// here would leave two Java objects for one peer, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature for four object parameters and a void return. It must match the Java
			// constructor exactly, or the method lookup fails.
			const string __id = "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/analytics/Analytics;)V";
			try {
								// The argument block is stack memory, so it is only valid during
								// this call.
								JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((preferenceDataStore == null) ? IntPtr.Zero : preferenceDataStore.Handle);
				__args [2] = new JniArgumentValue ((airshipChannel == null) ? IntPtr.Zero : airshipChannel.Handle);
				__args [3] = new JniArgumentValue ((analytics == null) ? IntPtr.Zero : analytics.Handle);
				// The runtime type is passed rather than this class, so the Java object created
				// fits the actual managed type being constructed.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor. That
				// way, calls Java makes into this object during construction find the managed
				// peer. The local reference is handed over to the peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each argument wrapper alive until the JNI calls finish, so a collected
				// wrapper cannot release a handle that Java is still reading.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (preferenceDataStore);
				global::System.GC.KeepAlive (airshipChannel);
				global::System.GC.KeepAlive (analytics);
			}
		}

		/// <summary>
		/// Named in the Register attribute on the getter below; the runtime asks for it when
		/// binding Java callbacks. It builds the wrapper delegate only on the first call.
		/// </summary>
		static Delegate GetIsBackgroundLocationAllowedHandler ()
		{
			if (cb_isBackgroundLocationAllowed == null)
				cb_isBackgroundLocationAllowed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgroundLocationAllowed);
			return cb_isBackgroundLocationAllowed;
		}

		/// <summary>
		/// Entry point when Java calls isBackgroundLocationAllowed. It finds the managed peer for
		/// native__this without taking over the handle (DoNotTransfer), then reads the virtual
		/// property, so a C# override answers.
		/// </summary>
		static bool n_IsBackgroundLocationAllowed (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BackgroundLocationAllowed;
		}

		/// <summary>
		/// Same lazy caching as the getter handler, but for the setter callback.
		/// </summary>
		static Delegate GetSetBackgroundLocationAllowed_ZHandler ()
		{
			if (cb_setBackgroundLocationAllowed_Z == null)
				cb_setBackgroundLocationAllowed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBackgroundLocationAllowed_Z);
			return cb_setBackgroundLocationAllowed_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a C# bool and is assigned through the virtual setter, so a
		/// C# override sees the write.
		/// </summary>
		static void n_SetBackgroundLocationAllowed_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BackgroundLocationAllowed = enabled;
		}

		/// <summary>
		/// Both reading and writing go to Java. Nothing is cached in C#, so every access crosses
		/// JNI.
		/// </summary>
		public virtual unsafe bool BackgroundLocationAllowed {
			[Register ("isBackgroundLocationAllowed", "()Z", "GetIsBackgroundLocationAllowedHandler")]
			get {
				// The id joins the Java method name with its JNI signature; ()Z means no
				// parameters and a boolean result.
				const string __id = "isBackgroundLocationAllowed.()Z";
				try {
		
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setBackgroundLocationAllowed", "(Z)V", "GetSetBackgroundLocationAllowed_ZHandler")]
			set {
				const string __id = "setBackgroundLocationAllowed.(Z)V";
				try {
					// One boolean argument, laid out to match the (Z)V signature in the id above.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback plumbing for isOptIn follows the same pattern as the background-location pair.
		/// </summary>
		static Delegate GetIsOptInHandler ()
		{
			if (cb_isOptIn == null)
				cb_isOptIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOptIn);
			return cb_isOptIn;
		}

		static bool n_IsOptIn (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsOptIn;
		}

		/// <summary>
		/// Read-only, because only a getter is registered; opt-in state cannot be changed through
		/// this property.
		/// </summary>
		public virtual unsafe bool IsOptIn {
			[Register ("isOptIn", "()Z", "GetIsOptInHandler")]
			get {
				const string __id = "isOptIn.()Z";
				try {
		
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetGetLocationRequestOptionsHandler ()
		{
			if (cb_getLocationRequestOptions == null)
				cb_getLocationRequestOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationRequestOptions);
			return cb_getLocationRequestOptions;
		}

		/// <summary>
		/// The wrapper returned by the virtual property is turned into a new local reference with
		/// ToLocalJniHandle, since a native method must hand Java a reference of its own.
		/// </summary>
		static IntPtr n_GetLocationRequestOptions (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationRequestOptions);
		}

		static Delegate GetSetLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_Handler ()
		{
			if (cb_setLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_ == null)
				cb_setLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_);
			return cb_setLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_;
		}

		/// <summary>
		/// Both the peer and the options are looked up without taking over the references, which
		/// stay owned by the Java caller.
		/// </summary>
		static void n_SetLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<ElnoNix.Location.LocationRequestOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.LocationRequestOptions = options;
		}

		/// <summary>
		/// Each read asks Java for the options object and wraps it; each write sends the given
		/// object's handle.
		/// </summary>
		public virtual unsafe global::ElnoNix.Location.LocationRequestOptions LocationRequestOptions {
			[Register ("getLocationRequestOptions", "()Lcom/elnonix/location/LocationRequestOptions;", "GetGetLocationRequestOptionsHandler")]
			get {
				const string __id = "getLocationRequestOptions.()Lcom/elnonix/location/LocationRequestOptions;";
				try {
		
			// The object result comes back as a local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the wrapper take over that local reference instead of leaving
			// it open.
			return global::Java.Lang.Object.GetObject<ElnoNix.Location.LocationRequestOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setLocationRequestOptions", "(Lcom/elnonix/location/LocationRequestOptions;)V", "GetSetLocationRequestOptions_Lcom_elnonix_location_LocationRequestOptions_Handler")]
			set {
				const string __id = "setLocationRequestOptions.(Lcom/elnonix/location/LocationRequestOptions;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until Java has received its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback plumbing for the updates flag, with the same lazy delegate caching as above.
		/// </summary>
		static Delegate GetIsLocationUpdatesEnabledHandler ()
		{
			if (cb_isLocationUpdatesEnabled == null)
				cb_isLocationUpdatesEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocationUpdatesEnabled);
			return cb_isLocationUpdatesEnabled;
		}

		static bool n_IsLocationUpdatesEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationUpdatesEnabled;
		}

		/// <summary>
		/// The setter callback is cached separately from the getter callback.
		/// </summary>
		static Delegate GetSetLocationUpdatesEnabled_ZHandler ()
		{
			if (cb_setLocationUpdatesEnabled_Z == null)
				cb_setLocationUpdatesEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLocationUpdatesEnabled_Z);
			return cb_setLocationUpdatesEnabled_Z;
		}

		static void n_SetLocationUpdatesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationUpdatesEnabled = enabled;
		}

		/// <summary>
		/// Like BackgroundLocationAllowed, this property calls Java on every read and every write.
		/// </summary>
		public virtual unsafe bool LocationUpdatesEnabled {
			[Register ("isLocationUpdatesEnabled", "()Z", "GetIsLocationUpdatesEnabledHandler")]
			get {
				const string __id = "isLocationUpdatesEnabled.()Z";
				try {
		
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setLocationUpdatesEnabled", "(Z)V", "GetSetLocationUpdatesEnabled_ZHandler")]
			set {
				const string __id = "setLocationUpdatesEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates and caches the callback used when Java invokes addLocationListener on a managed
		/// subclass.
		/// </summary>
		static Delegate GetAddLocationListener_Lcom_elnonix_location_LocationListener_Handler ()
		{
			if (cb_addLocationListener_Lcom_elnonix_location_LocationListener_ == null)
				cb_addLocationListener_Lcom_elnonix_location_LocationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddLocationListener_Lcom_elnonix_location_LocationListener_);
			return cb_addLocationListener_Lcom_elnonix_location_LocationListener_;
		}

		/// <summary>
		/// Wraps the Java listener as an ILocationListener peer before forwarding, so a managed
		/// override receives a typed listener.
		/// </summary>
		static void n_AddLocationListener_Lcom_elnonix_location_LocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddLocationListener (listener);
		}

		/// <summary>
		/// Passes the listener's Java handle. A non-null listener must derive from
		/// Java.Lang.Object, because the cast on the argument line throws InvalidCastException
		/// otherwise.
		/// </summary>
		[Register ("addLocationListener", "(Lcom/elnonix/location/LocationListener;)V", "GetAddLocationListener_Lcom_elnonix_location_LocationListener_Handler")]
		public virtual unsafe void AddLocationListener (global::ElnoNix.Location.ILocationListener listener)
		{
			const string __id = "addLocationListener.(Lcom/elnonix/location/LocationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// The callback delegate type carries two object handles and an int, matching the three
		/// Java parameters after the instance.
		/// </summary>
		static Delegate GetRecordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_IHandler ()
		{
			if (cb_recordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_I == null)
				cb_recordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_RecordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_I);
			return cb_recordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_I;
		}

		/// <summary>
		/// All three arguments are forwarded as received; updateType passes through as a plain int.
		/// </summary>
		static void n_RecordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_I (IntPtr jnienv, IntPtr native__this, IntPtr native_location, IntPtr native_options, int updateType)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<ElnoNix.Location.LocationRequestOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.RecordLocation (location, options, updateType);
		}

		/// <summary>
		/// The three arguments follow the (Location, LocationRequestOptions, int) signature in
		/// order. location and options may each be null, and updateType is sent unchanged with no
		/// range check here.
		/// </summary>
		[Register ("recordLocation", "(Landroid/location/Location;Lcom/elnonix/location/LocationRequestOptions;I)V", "GetRecordLocation_Landroid_location_Location_Lcom_elnonix_location_LocationRequestOptions_IHandler")]
		public virtual unsafe void RecordLocation (global::Android.Locations.Location location, global::ElnoNix.Location.LocationRequestOptions options, int updateType)
		{
			const string __id = "recordLocation.(Landroid/location/Location;Lcom/elnonix/location/LocationRequestOptions;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (location == null ? IntPtr.Zero : location.Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
				__args [2] = new JniArgumentValue (updateType);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both object arguments are kept alive until Java has received their handles.
				global::System.GC.KeepAlive (location);
				global::System.GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Creates and caches the callback for removeLocationListener.
		/// </summary>
		static Delegate GetRemoveLocationListener_Lcom_elnonix_location_LocationListener_Handler ()
		{
			if (cb_removeLocationListener_Lcom_elnonix_location_LocationListener_ == null)
				cb_removeLocationListener_Lcom_elnonix_location_LocationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLocationListener_Lcom_elnonix_location_LocationListener_);
			return cb_removeLocationListener_Lcom_elnonix_location_LocationListener_;
		}

		/// <summary>
		/// Mirrors the add callback: it wraps the listener, then calls the virtual method.
		/// </summary>
		static void n_RemoveLocationListener_Lcom_elnonix_location_LocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Location.ILocationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLocationListener (listener);
		}

		/// <summary>
		/// Mirrors AddLocationListener, including the requirement that a non-null listener be a
		/// Java.Lang.Object.
		/// </summary>
		[Register ("removeLocationListener", "(Lcom/elnonix/location/LocationListener;)V", "GetRemoveLocationListener_Lcom_elnonix_location_LocationListener_Handler")]
		public virtual unsafe void RemoveLocationListener (global::ElnoNix.Location.ILocationListener listener)
		{
			const string __id = "removeLocationListener.(Lcom/elnonix/location/LocationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Callback for the no-argument overload, cached separately from the options overload.
		/// </summary>
		static Delegate GetRequestSingleLocationHandler ()
		{
			if (cb_requestSingleLocation == null)
				cb_requestSingleLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RequestSingleLocation);
			return cb_requestSingleLocation;
		}

		/// <summary>
		/// The PendingResult returned by the managed method is handed to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_RequestSingleLocation (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RequestSingleLocation ());
		}

		/// <summary>
		/// Calls the Java no-argument overload and wraps the PendingResult it returns.
		/// </summary>
		[Register ("requestSingleLocation", "()Lcom/elnonix/PendingResult;", "GetRequestSingleLocationHandler")]
		public virtual unsafe global::ElnoNix.PendingResult RequestSingleLocation ()
		{
			const string __id = "requestSingleLocation.()Lcom/elnonix/PendingResult;";
			try {
		
			// No arguments are passed, so the argument block is null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback for the overload that takes request options.
		/// </summary>
		static Delegate GetRequestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_Handler ()
		{
			if (cb_requestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_ == null)
				cb_requestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_);
			return cb_requestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_;
		}

		/// <summary>
		/// The options handle is wrapped without taking ownership, and the PendingResult is
		/// returned as a new local reference.
		/// </summary>
		static IntPtr n_RequestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestOptions)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var requestOptions = global::Java.Lang.Object.GetObject<ElnoNix.Location.LocationRequestOptions> (native_requestOptions, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestSingleLocation (requestOptions));
		}

		/// <summary>
		/// Same as the no-argument overload, but it sends requestOptions; a null value reaches Java
		/// as a null reference.
		/// </summary>
		[Register ("requestSingleLocation", "(Lcom/elnonix/location/LocationRequestOptions;)Lcom/elnonix/PendingResult;", "GetRequestSingleLocation_Lcom_elnonix_location_LocationRequestOptions_Handler")]
		public virtual unsafe global::ElnoNix.PendingResult RequestSingleLocation (global::ElnoNix.Location.LocationRequestOptions requestOptions)
		{
			const string __id = "requestSingleLocation.(Lcom/elnonix/location/LocationRequestOptions;)Lcom/elnonix/PendingResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (requestOptions == null ? IntPtr.Zero : requestOptions.Handle);
				// The signature in the id selects the overload, since both Java methods share the
				// name requestSingleLocation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (requestOptions);
			}
		}

		/// <summary>
		/// Static call, made through StaticMethods, so it needs no instance.
		/// </summary>
		[Register ("shared", "()Lcom/elnonix/location/AirshipLocationManager;", "")]
		public static unsafe global::ElnoNix.Location.AirshipLocationManager Shared ()
		{
			const string __id = "shared.()Lcom/elnonix/location/AirshipLocationManager;";
			try {
				// No arguments are passed, hence null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<ElnoNix.Location.AirshipLocationManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Adding a handler goes through EventHelper, which keeps one implementor in
		/// weak_implementor_AddLocationListener. The factory creates that implementor and
		/// AddLocationListener registers it with Java. The C# handler is then appended to the
		/// implementor's Handler.
		/// </summary>
		public event EventHandler<global::ElnoNix.Location.LocationEventArgs> Location {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Location.ILocationListener, global::ElnoNix.Location.ILocationListenerImplementor> (
						ref weak_implementor_AddLocationListener,
						__CreateILocationListenerImplementor,
						AddLocationListener,
						__h => __h.Handler += value);
			}
			// Removing detaches the C# handler. When __IsEmpty reports that no handlers are left,
			// the implementor is passed to RemoveLocationListener so Java stops calling it.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Location.ILocationListener, global::ElnoNix.Location.ILocationListenerImplementor>(
						ref weak_implementor_AddLocationListener,
						global::ElnoNix.Location.ILocationListenerImplementor.__IsEmpty,
						RemoveLocationListener,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper; each implementor it creates receives this manager.
		/// </summary>
		private global::ElnoNix.Location.ILocationListenerImplementor __CreateILocationListenerImplementor ()
		{
			return new global::ElnoNix.Location.ILocationListenerImplementor (this);
		}

		/// <summary>
		/// Member table for every JNI lookup in this class. It resolves the id strings used above
		/// against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/location/AirshipLocationManager", typeof (AirshipLocationManager));
	}
}
