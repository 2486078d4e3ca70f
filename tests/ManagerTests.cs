using Android.Content;
using ElnoNix;
using ElnoNix.Analytics;
using ElnoNix.Channel;
using ElnoNix.Location;
using Java.Interop;
using Xunit;

public class ManagerTests {
	static AirshipLocationManager NewManager (Context context) =>
		new AirshipLocationManager (context, new PreferenceDataStore (), new AirshipChannel (), new AnalyticsClass ());

	[Fact]
	public void ConstructorCreatesTheJavaManager ()
	{
		var manager = NewManager (new Context (true));
		Assert.IsType<com.elnonix.location.AirshipLocationManager> (Jvm.Deref (manager.Handle));
		Assert.False (manager.IsOptIn);
	}

	[Fact]
	public void BuildConfigHasTheModuleConstants ()
	{
		Assert.Equal ("com.elnonix.location", BuildConfig.LibraryPackageName);
		Assert.Equal (1, BuildConfig.VersionCode);
		Assert.IsType<com.elnonix.location.BuildConfig> (Jvm.Deref (new BuildConfig ().Handle));
	}
}
