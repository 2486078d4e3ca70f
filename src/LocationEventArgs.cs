using System;

namespace ElnoNix.Location
{
	// event args for com.elnonix.location.LocationListener.onLocationChanged
	public partial class LocationEventArgs : global::System.EventArgs {
		public LocationEventArgs (global::Android.Locations.Location p0)
		{
			this.p0 = p0;
		}

		global::Android.Locations.Location p0;

		public global::Android.Locations.Location P0 {
			get { return p0; }
		}
	}
}
