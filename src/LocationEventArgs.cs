/*
 * Event arguments that carry the one fix passed to onLocationChanged, read back through P0.
 */
using System;

namespace ElnoNix.Location
{
	// event args for com.elnonix.location.LocationListener.onLocationChanged
	public partial class LocationEventArgs : global::System.EventArgs {
		public LocationEventArgs (global::Android.Locations.Location location)
		{
			this.location = location;
		}

		/// <summary>
		/// Set only in the constructor.
		/// </summary>
		global::Android.Locations.Location location;

		public global::Android.Locations.Location P0 {
			get { return location; }
		}
	}
}
