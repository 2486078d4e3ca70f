// README's example: uses the binding as an app would, with the device's fixes taken from the command line
// as lat,lon pairs.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using ElnoNix;
using ElnoNix.Analytics;
using ElnoNix.Channel;
using ElnoNix.Location;

var fixes = new List<Android.Locations.Location> ();
foreach (var pair in args) {
	var parts = pair.Split (',');
	// Parses with the invariant culture so the dot is the decimal point on any locale:
	// "52.52,13.40" gives 52.52 and 13.40, while "1,2,3" splits into three parts and is left out.
	if (parts.Length == 2 && double.TryParse (parts [0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
			&& double.TryParse (parts [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
		fixes.Add (new Android.Locations.Location ("gps") { Latitude = lat, Longitude = lon });
	else
		Console.WriteLine ($"not a lat,lon pair, left out: {pair}");
}

var context = new Context (true);
var analytics = new AnalyticsClass ();
var manager = new AirshipLocationManager (context, new PreferenceDataStore (), new AirshipChannel (), analytics);
manager.Location += (sender, e) => Console.WriteLine ($"location event: {e.P0}");
manager.LocationUpdatesEnabled = true;
Console.WriteLine ($"opt-in: {manager.IsOptIn}");

var single = manager.RequestSingleLocation ();
foreach (var fix in fixes)
	context.SetTestProviderLocation (fix);
if (fixes.Count > 0)
	manager.RecordLocation (fixes [^1], manager.LocationRequestOptions, 1);
// Waits at most one second, and a null result prints none.
Console.WriteLine ($"single location: {single.Get (TimeSpan.FromSeconds (1))?.ToString () ?? "none"}");
foreach (var analyticsEvent in analytics.Events)
	Console.WriteLine ($"analytics event: {analyticsEvent}");
