/*
 * Plain stand-in for the Android device and framework types that the binding uses: a Context that holds the
 * location permission or not and plays the device's location provider (a caller puts fixes on it, as a mock
 * location provider does on a phone), a Location fix, and a PendingIntent that delivers fixes to its receiver.
 * Each is its own Java object in the handle table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : global::Java.Lang.Object {
		readonly HashSet<global::Android.App.PendingIntent> updates = new ();
		readonly List<Action<global::Android.Locations.Location>> single = new ();

		public Context (bool locationPermissionGranted) { LocationPermissionGranted = locationPermissionGranted; }

		public bool LocationPermissionGranted { get; }

		// A new fix from the device's provider: sent to every continuous request, and to each single request once.
		public void SetTestProviderLocation (global::Android.Locations.Location location)
		{
			global::Android.App.PendingIntent [] intents;
			Action<global::Android.Locations.Location> [] once;
			lock (updates) {
				intents = updates.ToArray ();
				once = single.ToArray ();
				single.Clear ();
			}
			foreach (var intent in intents)
				intent.Send (location);
			foreach (var callback in once)
				callback (location);
		}

		public void RequestLocationUpdates (global::Android.App.PendingIntent intent) { lock (updates) updates.Add (intent); }

		public void RemoveUpdates (global::Android.App.PendingIntent intent) { lock (updates) updates.Remove (intent); }

		public void RequestSingleUpdate (Action<global::Android.Locations.Location> callback) { lock (updates) single.Add (callback); }
	}
}

namespace Android.Locations {
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : global::Java.Lang.Object {
		public Location (string provider) { Provider = provider; }

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }

		public override string ToString () => FormattableString.Invariant ($"Location[{Provider} {Latitude},{Longitude}]");
	}
}

namespace Android.App {
	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public class PendingIntent : global::Java.Lang.Object {
		readonly Action<global::Android.Locations.Location> receiver;

		public PendingIntent (Action<global::Android.Locations.Location> receiver) { this.receiver = receiver; }

		public void Send (global::Android.Locations.Location location) => receiver (location);
	}
}
