/*
 * Small working replacement of the Java module that the binding wraps (com.elnonix.location): the manager, its
 * request options, its build constants' class, the LocationListener and LocationAdapter contracts and one
 * adapter that takes its fixes from the device stand-in (Android.Content.Context). Member names are the Java
 * ones, since the runtime stand-in finds them by JNI name and signature. Where the manager calls one of its own
 * members that a C# subclass may override, it calls through Jvm.Call, as a Java virtual call would.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using ElnoNix;
using ElnoNix.Analytics;
using ElnoNix.Channel;
using Java.Interop;
using AndroidLocation = Android.Locations.Location;

namespace com.elnonix.location {
	public class AirshipLocationManager {
		const string LocationUpdatesEnabledKey = "com.elnonix.location.LOCATION_UPDATES_ENABLED";
		const string BackgroundUpdatesAllowedKey = "com.elnonix.location.BACKGROUND_UPDATES_ALLOWED";
		const string LocationOptionsKey = "com.elnonix.location.LOCATION_OPTIONS";
		const string RecordLocation = "(Landroid/location/Location;Lcom/elnonix/location/LocationRequestOptions;I)V";
		const int UpdateTypeContinuous = 0;

		static AirshipLocationManager instance;

		readonly Context context;
		readonly PreferenceDataStore dataStore;
		readonly AnalyticsClass analytics;
		readonly LocationAdapter adapter = new DeviceLocationAdapter ();
		readonly PendingIntent pendingIntent;
		readonly List<LocationListener> listeners = new ();

		public AirshipLocationManager (Context context, PreferenceDataStore preferenceDataStore, AirshipChannel airshipChannel, AnalyticsClass analytics)
		{
			this.context = context;
			dataStore = preferenceDataStore;
			this.analytics = analytics;
			pendingIntent = new PendingIntent (location =>
				Jvm.Call (this, "recordLocation", RecordLocation, location, requestOptions (), UpdateTypeContinuous));
			updateLocationRequests ();
		}

		// The process's one manager, made on first use.
		public static AirshipLocationManager shared ()
		{
			lock (typeof (AirshipLocationManager))
				return instance ??= new AirshipLocationManager (new Context (false), new PreferenceDataStore (), new AirshipChannel (), new AnalyticsClass ());
		}

		public bool isOptIn () => (bool) Jvm.Call (this, "isLocationUpdatesEnabled", "()Z") && context.LocationPermissionGranted;

		public bool isLocationUpdatesEnabled () => dataStore.Get (LocationUpdatesEnabledKey, false);

		public void setLocationUpdatesEnabled (bool enabled)
		{
			dataStore.Put (LocationUpdatesEnabledKey, enabled);
			updateLocationRequests ();
		}

		public bool isBackgroundLocationAllowed () => dataStore.Get (BackgroundUpdatesAllowedKey, false);

		public void setBackgroundLocationAllowed (bool enabled) => dataStore.Put (BackgroundUpdatesAllowedKey, enabled);

		public LocationRequestOptions getLocationRequestOptions () => dataStore.Get<LocationRequestOptions> (LocationOptionsKey, null) ?? new LocationRequestOptions ();

		public void setLocationRequestOptions (LocationRequestOptions options)
		{
			dataStore.Put (LocationOptionsKey, options);
			updateLocationRequests ();
		}

		public void addLocationListener (LocationListener listener) { lock (listeners) listeners.Add (listener); }

		public void removeLocationListener (LocationListener listener) { lock (listeners) listeners.Remove (listener); }

		public void recordLocation (AndroidLocation location, LocationRequestOptions options, int updateType)
		{
			analytics.AddEvent (new LocationEvent (location, options, updateType));
			LocationListener [] told;
			lock (listeners)
				told = listeners.ToArray ();
			foreach (var listener in told)
				listener.onLocationChanged (location);
		}

		public PendingResult requestSingleLocation () =>
			(PendingResult) Jvm.Call (this, "requestSingleLocation", "(Lcom/elnonix/location/LocationRequestOptions;)Lcom/elnonix/PendingResult;",
				requestOptions ());

		public PendingResult requestSingleLocation (LocationRequestOptions requestOptions)
		{
			var result = new PendingResult ();
			result.AddCancelable (adapter.requestSingleLocation (context, requestOptions, result));
			return result;
		}

		// The options as the manager reads them, so that a C# override answers.
		LocationRequestOptions requestOptions () =>
			(LocationRequestOptions) Jvm.Call (this, "getLocationRequestOptions", "()Lcom/elnonix/location/LocationRequestOptions;");

		// Continuous updates while opted in; cancelled otherwise.
		void updateLocationRequests ()
		{
			if ((bool) Jvm.Call (this, "isOptIn", "()Z"))
				adapter.requestLocationUpdates (context, requestOptions (), pendingIntent);
			else
				adapter.cancelLocationUpdates (context, pendingIntent);
		}
	}

	// The analytics event that recordLocation adds.
	public record LocationEvent (AndroidLocation Location, LocationRequestOptions Options, int UpdateType);

	public class LocationRequestOptions {
	}

	public class BuildConfig {
	}

	public interface LocationListener {
		void onLocationChanged (AndroidLocation location);
	}

	public interface LocationAdapter {
		int getRequestCode ();
		void cancelLocationUpdates (Context context, PendingIntent pendingIntent);
		bool isAvailable (Context context);
		void onSystemLocationProvidersChanged (Context context, LocationRequestOptions options, PendingIntent pendingIntent);
		void requestLocationUpdates (Context context, LocationRequestOptions options, PendingIntent pendingIntent);
		ICancelable requestSingleLocation (Context context, LocationRequestOptions options, IResultCallback resultCallback);
	}

	// The adapter over the device's location provider: it can give fixes where the context holds the permission.
	public class DeviceLocationAdapter : LocationAdapter {
		const int RequestCode = 1;

		public int getRequestCode () => RequestCode;

		public bool isAvailable (Context context) => context.LocationPermissionGranted;

		public void requestLocationUpdates (Context context, LocationRequestOptions options, PendingIntent pendingIntent) => context.RequestLocationUpdates (pendingIntent);

		public void cancelLocationUpdates (Context context, PendingIntent pendingIntent) => context.RemoveUpdates (pendingIntent);

		public void onSystemLocationProvidersChanged (Context context, LocationRequestOptions options, PendingIntent pendingIntent) =>
			requestLocationUpdates (context, options, pendingIntent);

		public ICancelable requestSingleLocation (Context context, LocationRequestOptions options, IResultCallback resultCallback)
		{
			var request = new SingleRequest ();
			context.RequestSingleUpdate (location => {
				if (!request.cancelled)
					resultCallback.OnResult (location);
			});
			return request;
		}

		[Android.Runtime.Register ("com/elnonix/location/DeviceLocationAdapter$SingleRequest", DoNotGenerateAcw = true)]
		class SingleRequest : Java.Lang.Object, ICancelable {
			internal volatile bool cancelled;

			public bool Cancel () => !cancelled && (cancelled = true);
		}
	}
}
