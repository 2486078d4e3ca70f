/*
 * Checks the AirshipLocationManager binding against the Java side in the handle table:
 * construction, build constants, the shared instance, settings kept in the data store, opt-in,
 * request options, recorded fixes, single-location requests and how unknown JNI ids fail. Tests
 * reach the Java object behind a managed one with Jvm.Deref on its Handle.
 */
using System;
using Android.Content;
using ElnoNix;
using ElnoNix.Analytics;
using ElnoNix.Channel;
using ElnoNix.Location;
using Java.Interop;
using Xunit;
using JavaSide = com.elnonix.location;

public class ManagerTests {
	/// <summary>
	/// Gives a fresh data store and analytics client unless they are passed in; handing the same
	/// store to a second manager is how tests check that a setting persists.
	/// </summary>
	internal static AirshipLocationManager NewManager (Context context, PreferenceDataStore dataStore = null, AnalyticsClass analytics = null) =>
		new AirshipLocationManager (context, dataStore ?? new PreferenceDataStore (), new AirshipChannel (), analytics ?? new AnalyticsClass ());

	/// <summary>
	/// Only the latitude varies, so tests tell fixes apart by it.
	/// </summary>
	internal static Android.Locations.Location Fix (double latitude) => new ("gps") { Latitude = latitude, Longitude = 13.4 };

	[Fact]
	public void ConstructorCreatesTheJavaManager ()
	{
		var manager = NewManager (new Context (true));
		Assert.IsType<JavaSide.AirshipLocationManager> (Jvm.Deref (manager.Handle));
		Assert.False (manager.IsOptIn);
	}

	[Fact]
	public void BuildConfigHasTheModuleConstants ()
	{
		Assert.Equal ("com.elnonix.location", BuildConfig.LibraryPackageName);
		Assert.Equal (1, BuildConfig.VersionCode);
		Assert.IsType<JavaSide.BuildConfig> (Jvm.Deref (new BuildConfig ().Handle));
	}

	[Fact]
	public void SharedIsTheSameManagerEachTime ()
	{
		var shared = AirshipLocationManager.Shared ();
		Assert.NotNull (shared);
		Assert.Same (shared, AirshipLocationManager.Shared ());
	}

	[Fact]
	public void UpdatesAreKeptInTheDataStoreAndFlowOnlyWhenOn ()
	{
		var context = new Context (true);
		var dataStore = new PreferenceDataStore ();
		var analytics = new AnalyticsClass ();
		var manager = NewManager (context, dataStore, analytics);
		manager.LocationUpdatesEnabled = true;
		// A second manager on the same store reads the flag back.
		Assert.True (NewManager (new Context (true), dataStore).LocationUpdatesEnabled);
		context.SetTestProviderLocation (Fix (52.5));
		manager.LocationUpdatesEnabled = false;
		// This fix comes after updates are turned off, so the single event must carry 52.5.
		context.SetTestProviderLocation (Fix (48.8));
		var recorded = Assert.IsType<JavaSide.LocationEvent> (Assert.Single (analytics.Events));
		Assert.Equal (52.5, recorded.Location.Latitude);
	}

	[Fact]
	public void BackgroundLocationIsKeptInTheDataStore ()
	{
		var dataStore = new PreferenceDataStore ();
		var manager = NewManager (new Context (true), dataStore);
		Assert.False (manager.BackgroundLocationAllowed);
		manager.BackgroundLocationAllowed = true;
		Assert.True (NewManager (new Context (true), dataStore).BackgroundLocationAllowed);
	}

	[Fact]
	public void OptInNeedsUpdatesOnAndThePermission ()
	{
		var granted = NewManager (new Context (true));
		var denied = NewManager (new Context (false));
		Assert.False (granted.IsOptIn);
		// The chained assignment turns updates on for both managers; only the permission differs
		// afterwards.
		granted.LocationUpdatesEnabled = denied.LocationUpdatesEnabled = true;
		Assert.True (granted.IsOptIn);
		Assert.False (denied.IsOptIn);
	}

	[Fact]
	public void RequestOptionsDefaultUntilSet ()
	{
		var manager = NewManager (new Context (true));
		var defaults = manager.LocationRequestOptions;
		Assert.NotNull (defaults);
		var options = new LocationRequestOptions ();
		manager.LocationRequestOptions = options;
		Assert.Same (options, manager.LocationRequestOptions);
		Assert.NotSame (defaults, options);
	}

	[Fact]
	public void RecordLocationAddsAnAnalyticsEvent ()
	{
		var analytics = new AnalyticsClass ();
		var options = new LocationRequestOptions ();
		NewManager (new Context (true), analytics: analytics).RecordLocation (Fix (1.5), options, 1);
		var recorded = Assert.IsType<JavaSide.LocationEvent> (Assert.Single (analytics.Events));
		Assert.Equal ((1.5, 1), (recorded.Location.Latitude, recorded.UpdateType));
		// The event holds the very Java object behind the managed options, not a copy.
		Assert.Same (Jvm.Deref (options.Handle), recorded.Options);
	}

	[Fact]
	public void SingleLocationCompletesWithTheNextFix ()
	{
		var context = new Context (true);
		var manager = NewManager (context);
		var byDefault = manager.RequestSingleLocation ();
		var withOptions = manager.RequestSingleLocation (new LocationRequestOptions ());
		// Nothing completes before a fix arrives; one fix then completes both requests.
		Assert.Null (byDefault.Result);
		var fix = Fix (40.4);
		context.SetTestProviderLocation (fix);
		Assert.Same (fix, byDefault.Result);
		Assert.Same (fix, withOptions.Result);
	}

	[Fact]
	public void CancelledSingleLocationNeverCompletes ()
	{
		var context = new Context (true);
		var pending = NewManager (context).RequestSingleLocation ();
		Assert.True (pending.Cancel ());
		context.SetTestProviderLocation (Fix (40.4));
		// Get with a zero timeout returns at once; null shows the later fix did not complete the
		// cancelled request.
		Assert.Null (pending.Get (TimeSpan.Zero));
		Assert.True (pending.IsCancelled);
	}

	[Fact]
	public unsafe void UnknownJniIdThrows ()
	{
		var manager = NewManager (new Context (true));
		var members = manager.JniPeerMembers;
		Assert.Throws<MissingMethodException> (() => members.InstanceMethods.InvokeVirtualBooleanMethod ("isOptOut.()Z", manager, null));
		Assert.Throws<MissingMethodException> (() => members.InstanceMethods.InvokeVirtualBooleanMethod ("isOptIn.()I", manager, null));
		// Jvm.Constructor finds no Java-side constructor with signature ()V and throws before any
		// object is allocated.
		Assert.Throws<MissingMethodException> (() => members.InstanceMethods.StartCreateInstance ("()V", typeof (AirshipLocationManager), null));
	}
}
