/*
 * Checks the ways the Java side calls back into managed code: listeners and the Location event, a
 * C# override read from Java, and a Java-side adapter used through its interface invoker. Device
 * fixes enter through Context.SetTestProviderLocation.
 */
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using ElnoNix;
using ElnoNix.Analytics;
using ElnoNix.Channel;
using ElnoNix.Location;
using Java.Interop;
using Xunit;
using static ManagerTests;
using AndroidLocation = Android.Locations.Location;

public class CallbackTests {
	/// <summary>
	/// No Register attribute sits on this class, so the Java.Lang.Object constructor gives it a
	/// callable wrapper from Jvm.NewAcw. Told keeps, in order, each fix that reaches
	/// OnLocationChanged.
	/// </summary>
	class Listener : Java.Lang.Object, ILocationListener {
		public readonly List<AndroidLocation> Told = new ();
		public void OnLocationChanged (AndroidLocation location) => Told.Add (location);
	}

	class AlwaysOnManager : AirshipLocationManager {
		public AlwaysOnManager (Context context) : base (context, new PreferenceDataStore (), new AirshipChannel (), new AnalyticsClass ()) { }
		/// <summary>
		/// Reads as on and ignores writes, so only a read that reaches this override makes IsOptIn
		/// true.
		/// </summary>
		public override bool LocationUpdatesEnabled { get => true; set { } }
	}

	[Fact]
	public void ListenerIsToldOfRecordedAndDeviceFixesUntilRemoved ()
	{
		var context = new Context (true);
		var manager = NewManager (context);
		var listener = new Listener ();
		// Turned on first, since device fixes flow only while updates are on (see ManagerTests).
		manager.LocationUpdatesEnabled = true;
		manager.AddLocationListener (listener);
		var recorded = Fix (1);
		var fromDevice = Fix (2);
		manager.RecordLocation (recorded, null, 1);
		context.SetTestProviderLocation (fromDevice);
		manager.RemoveLocationListener (listener);
		manager.RecordLocation (Fix (3), null, 1);
		Assert.Equal (new [] { recorded, fromDevice }, listener.Told);
	}

	[Fact]
	public void LocationEventRaisesUntilTheLastHandlerLeaves ()
	{
		var manager = NewManager (new Context (true));
		var told = new List<(object, AndroidLocation)> ();
		System.EventHandler<LocationEventArgs> handler = (sender, e) => told.Add ((sender, e.P0));
		manager.Location += handler;
		var fix = Fix (1);
		manager.RecordLocation (fix, null, 1);
		// Removing the last handler should also detach the Java-side listener; the reflection
		// below checks the Java manager's private listeners list is empty.
		manager.Location -= handler;
		manager.RecordLocation (Fix (2), null, 1);
		Assert.Equal (new [] { ((object) manager, fix) }, told);
		var javaListeners = typeof (com.elnonix.location.AirshipLocationManager).GetField ("listeners", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.Empty ((List<com.elnonix.location.LocationListener>) javaListeners.GetValue (Jvm.Deref (manager.Handle)));
	}

	[Fact]
	public void JavaReachesTheOverrideOfACSharpSubclass ()
	{
		// A plain manager starts with updates off and is not opted in, so true here means the Java
		// side read the override.
		Assert.True (new AlwaysOnManager (new Context (true)).IsOptIn);
	}

	[Fact]
	public void JavaAdapterIsUsedThroughTheInvoker ()
	{
		// JNIEnv.CreateInstance binds no peer to its handle, so GetObject builds the type named by
		// the interface's Register connector.
		var adapter = Java.Lang.Object.GetObject<ILocationAdapter> (JNIEnv.CreateInstance ("com/elnonix/location/DeviceLocationAdapter", "()V"), JniHandleOwnership.TransferLocalRef);
		var context = new Context (true);
		Assert.True (adapter.IsAvailable (context));
		Assert.False (adapter.IsAvailable (new Context (false)));
		Assert.Equal (1, adapter.RequestCode);
		var result = new PendingResult ();
		var received = new List<AndroidLocation> ();
		var intent = new PendingIntent (received.Add);
		Assert.NotNull (adapter.RequestSingleLocation (context, new LocationRequestOptions (), result));
		adapter.RequestLocationUpdates (context, new LocationRequestOptions (), intent);
		var fix = Fix (1);
		context.SetTestProviderLocation (fix);
		// Cancelling between the two fixes leaves only the first in received.
		adapter.CancelLocationUpdates (context, intent);
		context.SetTestProviderLocation (Fix (2));
		Assert.Same (fix, result.Result);
		Assert.Equal (new [] { fix }, received);
	}
}
