/*
 * Declares the managed binding of a Java listener interface whose one callback receives an Android
 * Location, wrapped on the managed side by the invoker named in Register.
 */
using Android.Runtime;

namespace ElnoNix.Location
{
	[Register ("com/elnonix/location/LocationListener", "", "ElnoNix.Location.ILocationListenerInvoker")]
	public interface ILocationListener : IJavaObject {

		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler:ElnoNix.Location.ILocationListenerInvoker, PelroFen.Android.Location")]
		void OnLocationChanged (global::Android.Locations.Location location);

	}
}
