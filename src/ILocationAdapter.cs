/*
 * Declares the managed binding of a Java location adapter interface, so .NET code can call Java
 * implementations through Android's JNI bridge. Continuous updates are requested, updated when
 * system providers change, and cancelled, each with a PendingIntent. A single fix is requested
 * with a result callback instead and returns a cancelable handle. Each Register attribute pairs a
 * Java method name and JNI signature with a handler looked up on the invoker class.
 */
using Android.Runtime;

namespace ElnoNix.Location
{
	/// <summary>
	/// Binds the interface to the Java type by its JNI name. The third argument names the invoker
	/// type that wraps Java objects exposed through this interface.
	/// </summary>
	[Register ("com/elnonix/location/LocationAdapter", "", "ElnoNix.Location.ILocationAdapterInvoker")]
	public interface ILocationAdapter : IJavaObject {
		int RequestCode {
			[Register ("getRequestCode", "()I", "GetGetRequestCodeHandler:ElnoNix.Location.ILocationAdapterInvoker, PelroFen.Android.Location")]
			get;
		}

		[Register ("cancelLocationUpdates", "(Landroid/content/Context;Landroid/app/PendingIntent;)V", "GetCancelLocationUpdates_Landroid_content_Context_Landroid_app_PendingIntent_Handler:ElnoNix.Location.ILocationAdapterInvoker, PelroFen.Android.Location")]
		void CancelLocationUpdates (global::Android.Content.Context context, global::Android.App.PendingIntent pendingIntent);

		[Register ("isAvailable", "(Landroid/content/Context;)Z", "GetIsAvailable_Landroid_content_Context_Handler:ElnoNix.Location.ILocationAdapterInvoker, PelroFen.Android.Location")]
		bool IsAvailable (global::Android.Content.Context context);

		/// <summary>
		/// Same JNI signature and argument order as requestLocationUpdates, both ending in V for
		/// void.
		/// </summary>
		[Register ("onSystemLocationProvidersChanged", "(Landroid/content/Context;Lcom/elnonix/location/LocationRequestOptions;Landroid/app/PendingIntent;)V", "GetOnSystemLocationProvidersChanged_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_Handler:ElnoNix.Location.ILocationAdapterInvoker, PelroFen.Android.Location")]
		void OnSystemLocationProvidersChanged (global::Android.Content.Context context, global::ElnoNix.Location.LocationRequestOptions options, global::Android.App.PendingIntent pendingIntent);

		[Register ("requestLocationUpdates", "(Landroid/content/Context;Lcom/elnonix/location/LocationRequestOptions;Landroid/app/PendingIntent;)V", "GetRequestLocationUpdates_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Landroid_app_PendingIntent_Handler:ElnoNix.Location.ILocationAdapterInvoker, PelroFen.Android.Location")]
		void RequestLocationUpdates (global::Android.Content.Context context, global::ElnoNix.Location.LocationRequestOptions options, global::Android.App.PendingIntent pendingIntent);

		/// <summary>
		/// The signature returns com/elnonix/Cancelable. The result comes through the
		/// ResultCallback argument rather than a PendingIntent.
		/// </summary>
		[Register ("requestSingleLocation", "(Landroid/content/Context;Lcom/elnonix/location/LocationRequestOptions;Lcom/elnonix/ResultCallback;)Lcom/elnonix/Cancelable;", "GetRequestSingleLocation_Landroid_content_Context_Lcom_elnonix_location_LocationRequestOptions_Lcom_elnonix_ResultCallback_Handler:ElnoNix.Location.ILocationAdapterInvoker, PelroFen.Android.Location")]
		global::ElnoNix.ICancelable RequestSingleLocation (global::Android.Content.Context context, global::ElnoNix.Location.LocationRequestOptions options, global::ElnoNix.IResultCallback resultCallback);

	}
}
