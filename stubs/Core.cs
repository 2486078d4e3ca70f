/*
 * Small replacement of the maker's core binding that the location binding builds on (com.elnonix core): the
 * component base class, a preference data store that keeps values by key, the channel, an analytics that keeps
 * the events added to it, and a PendingResult that completes once with its result unless it is cancelled.
 * Each class is its own Java object in the handle table.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace ElnoNix {
	[Register ("com/elnonix/AirshipComponent", DoNotGenerateAcw = true)]
	public abstract class AirshipComponent : global::Java.Lang.Object {
		protected AirshipComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/elnonix/PreferenceDataStore", DoNotGenerateAcw = true)]
	public class PreferenceDataStore : global::Java.Lang.Object {
		readonly Dictionary<string, object> values = new ();

		public T Get<T> (string key, T defaultValue)
		{
			lock (values)
				return values.TryGetValue (key, out var value) ? (T) value : defaultValue;
		}

		public void Put (string key, object value)
		{
			lock (values)
				values [key] = value;
		}
	}

	[Register ("com/elnonix/ResultCallback", "", "")]
	public interface IResultCallback : IJavaObject {
		void OnResult (global::Java.Lang.Object result);
	}

	[Register ("com/elnonix/Cancelable", "", "")]
	public interface ICancelable : IJavaObject {
		bool Cancel ();
	}

	[Register ("com/elnonix/PendingResult", DoNotGenerateAcw = true)]
	public class PendingResult : global::Java.Lang.Object, ICancelable, IResultCallback {
		readonly List<ICancelable> cancelables = new ();
		readonly object gate = new ();
		global::Java.Lang.Object result;
		bool done;

		public bool IsCancelled { get; private set; }

		public global::Java.Lang.Object Result { get { lock (gate) return result; } }

		// Waits until the result arrives or the request is cancelled, or the timeout passes; null without a result.
		public global::Java.Lang.Object Get (TimeSpan timeout)
		{
			lock (gate) {
				if (!done)
					Monitor.Wait (gate, timeout);
				return result;
			}
		}

		public bool Cancel ()
		{
			lock (gate) {
				if (done)
					return false;
				done = IsCancelled = true;
				Monitor.PulseAll (gate);
			}
			foreach (var cancelable in cancelables.ToArray ())
				cancelable.Cancel ();
			return true;
		}

		public void OnResult (global::Java.Lang.Object value)
		{
			lock (gate) {
				if (done)
					return;
				done = true;
				result = value;
				Monitor.PulseAll (gate);
			}
		}

		public void AddCancelable (ICancelable cancelable)
		{
			lock (gate)
				cancelables.Add (cancelable);
			if (IsCancelled)
				cancelable.Cancel ();
		}
	}
}

namespace ElnoNix.Channel {
	[Register ("com/elnonix/channel/AirshipChannel", DoNotGenerateAcw = true)]
	public class AirshipChannel : global::Java.Lang.Object {
	}
}

namespace ElnoNix.Analytics {
	[Register ("com/elnonix/analytics/Analytics", DoNotGenerateAcw = true)]
	public class AnalyticsClass : global::Java.Lang.Object {
		readonly List<object> events = new ();

		public void AddEvent (object analyticsEvent) { lock (events) events.Add (analyticsEvent); }

		public IReadOnlyList<object> Events { get { lock (events) return events.ToArray (); } }
	}
}

namespace Com.Elnonix.Modules.Location {
	public interface IAirshipLocationClient : IJavaObject {
	}
}
