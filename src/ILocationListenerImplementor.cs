/*
 * Takes location fixes from Java on behalf of one C# event: each OnLocationChanged wraps the fix
 * in LocationEventArgs and raises Handler with the sender fixed at creation.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Location
{
	/// <summary>
	/// The listener behind the manager's Location event: Java calls its OnLocationChanged, which raises Handler.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/elnonix/location/LocationListenerImplementor")]
	internal sealed partial class ILocationListenerImplementor : global::Java.Lang.Object, ILocationListener {

		object sender;

		public ILocationListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<LocationEventArgs> Handler;
#pragma warning restore 0649

		public void OnLocationChanged (global::Android.Locations.Location location)
		{
			// Reads Handler only once, so a handler that is removed between the test and the call
			// is never invoked as null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new LocationEventArgs (location));
		}

		internal static bool __IsEmpty (ILocationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
