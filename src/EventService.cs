/*
 * Runs one background thread per service instance. Every five seconds, while the database check
 * passes, it uploads queued event and HOS record files and then asks the fleet service for the
 * truck's driver events. A queued file is deleted only when the service reports success, so failed
 * files stay on disk and are retried on the next pass. Results reach the rest of the app through
 * Connections: the latest event info, a dispatch flag and any new message.
 */
using System;
using System.IO;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using JalriZo.WebService;

namespace JalriZo
{
	/// <summary>
	/// Sends queued event and HOS records to the fleet service and polls it for driver events.
	/// </summary>
	[Service]
	public class EventService : Service
	{
		const string DEFAULT_USER = "ServiceUser";
		const string DEFAULT_PASSWORD = "<password>";
		private LORDEROService service = new LORDEROService ();
		private bool running, dispatchSeen;

		public override IBinder OnBind (Intent intent)
		{
			return null;
		}

		public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			// The flag keeps repeated start commands from launching a second polling thread.
			if (!running) {
				running = true;
				new Thread (() => {
					while (running) {
						if (SharedMethods.CheckDBValid ())
							Poll ();
						// The sleep also follows a failed or skipped poll, so passes start at most
						// once every five seconds plus the time the poll takes.
						Thread.Sleep (5000);
					}
				}) { IsBackground = true }.Start ();
			}
			// Sticky asks Android to recreate the service if it is killed.
			return StartCommandResult.Sticky;
		}

		public override void OnDestroy ()
		{
			// The loop reads this flag only between passes, so a pass already in progress finishes
			// before the thread stops.
			running = false;
			base.OnDestroy ();
		}

		private void Poll ()
		{
			// Any exception ends the whole pass, so the remaining queued files and the driver
			// event query wait for the next pass.
			try {
				service.Url = SharedMethods.GetServiceUrl (Connections.customerCode);
				service.Timeout = 9000;
				foreach (string file in Queued (SerializeTools.EventPath))
					if (service.SendEvent (RequestObj (), SerializeTools.deserializeEventRecord (file)).Success)
						File.Delete (file);
				foreach (string file in Queued (SerializeTools.HosPath))
					if (service.SendHosEvent (RequestObj (), SerializeTools.deserializeHosRecord (file)).Success)
						File.Delete (file);
				DriverEventInfo info = service.GetDriverEvents (RequestObj (), Connections.truck);
				Connections.devntOut = info;
				// The service answers Dispatch until UpdateDispatch hands it over: raise it once, when it appears.
				if (info.Dispatch && !dispatchSeen)
					Connections.dispatch = true;
				// Remembering the previous answer means a dispatch that stays set across polls
				// raises the flag only on the change from false to true.
				dispatchSeen = info.Dispatch;
				if (!string.IsNullOrEmpty (info.Message)) {
					Connections.SMSlog += info.Message + "\n";
					Connections.Messages.Add (info.Message);
				}
			} catch (Exception ex) {
				Connections.messLog.Flush ("Event Service: {0}", ex.Message);
			}
		}

		private static string[] Queued (string path)
		{
			// A missing queue folder counts as an empty queue instead of throwing.
			return Directory.Exists (path) ? Directory.GetFiles (path) : new string[0];
		}

		/// <summary>
		/// Convert.ToInt32 throws when Connections.customerId is not numeric; inside Poll that
		/// exception is caught and logged.
		/// </summary>
		public Request RequestObj ()
		{
			return new Request () {
				UserName = DEFAULT_USER,
				Password = DEFAULT_PASSWORD,
				CustCode = Connections.customerCode,
				CustId = Convert.ToInt32 (Connections.customerId)
			};
		}
	}
}
