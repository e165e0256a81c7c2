/*
 * Polls a status directory on external storage once a second and decodes small binary status files
 * into the static DCDstatus fields. Each file is read only when its creation time differs from the
 * one last seen, and only when 18 bytes come back; its fields start at offset 2. A handcode that
 * changes is looked up in Connections.VehicleList to set Connections.truck. The volatile polling
 * flag keeps a second start from launching another loop, and it ends the loop after OnDestroy.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using Org.Json;

namespace JalriZo
{
	[Service]
	public class ReadUsbService : Service
	{
		IBinder binder;

		#region file monitor
		private DateTime lastPlowTime = DateTime.MinValue;
		private DateTime lastSpreadTime = DateTime.MinValue;
		private DateTime lastTempTime = DateTime.MinValue;
		private DateTime lastECMTime = DateTime.MinValue;
		private DateTime lastGPSTime = DateTime.MinValue;
		private DateTime lastCellTime = DateTime.MinValue;
		private DateTime lastHandcodeTime = DateTime.MinValue;
		private volatile bool polling;

		private string documentsPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/DCDstatus/";
		#endregion	
			
		public override IBinder OnBind (Intent intent)
		{
			binder = new ReadUsbServiceBinder(this);
			return binder;
		}

		public override void OnDestroy ()
		{
			Connections.ReadUsbServiceRunning = false;
			polling = false;
			base.OnDestroy ();
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			// A repeat start while the loop runs returns without starting another.
			if (polling)
				return StartCommandResult.Sticky;
			polling = true;
			Task.Factory.StartNew (() => {
				Task.Factory.StartNew (() => {
					// Polls once a second until the service is destroyed.
					while (polling)
					{
						if (Directory.Exists (documentsPath))
							ReadUsbStatus ();

						Thread.Sleep (1000);
					}
				});
			});

			return StartCommandResult.Sticky;
		}

		/// <summary>
		/// Returns true only for a new file version read in full. lastTime is updated after any
		/// completed read, even a short one, so that version is not read again. Any exception
		/// yields false.
		/// </summary>
		private bool ReadUSBData(string fileName, ref DateTime lastTime, byte[] buff)
		{
			bool ret = false;
			FileStream fs = null;
			try{
				string path = documentsPath + fileName;
				if (File.Exists (path) && File.GetCreationTime (path) != lastTime)
				{
					DateTime created = File.GetCreationTime (path);
					fs = new FileStream (path, FileMode.Open);
					ret = fs.Read (buff, 0, 18) == 18;
					lastTime = created;
				}
			}
			catch(Exception){
			}
			finally{
				if (fs != null)
				{
					try{
						fs.Close ();
					}
					catch{
					}
				}
			}
			return ret;
		}

		private void ReadUsbStatus()
		{
			try{
				// One buffer is reused for every file; a file's bytes are decoded only when its
				// read returned true.
				byte[] buff = new byte[18];
				if (ReadUSBData ("plow.bin", ref lastPlowTime, buff))
				{
					// Bit 0 is plow, bit 1 is wing and bit 2 is tow, so a value of 5 means plow
					// and tow are down.
					DCDstatus.plowDown = (buff[2] & 1) != 0;
					DCDstatus.wingDown = (buff[2] & 2) != 0;
					DCDstatus.towDown = (buff[2] & 4) != 0;
					DCDstatus.AuxIO = buff[3];
				}
				if (ReadUSBData ("Spreader.bin", ref lastSpreadTime, buff))
				{
					DCDstatus.spreadOnline = buff[2] == 'Y';
					DCDstatus.spreading = buff[3] == 'Y';
				}
				if (ReadUSBData ("Temp.bin", ref lastTempTime, buff))
				{
					DCDstatus.tempOnline = buff[2] == 'Y';
					// Temperatures are Int16 tenths of a degree, so -25 becomes -2.5.
					DCDstatus.surfaceTemp = BitConverter.ToInt16 (buff, 3) / 10.0;
					DCDstatus.airTemp = BitConverter.ToInt16 (buff, 5) / 10.0;
				}
				if (ReadUSBData ("Engine.bin", ref lastECMTime, buff))
				{
					DCDstatus.ecmOnline = buff[2] == 'Y';
					DCDstatus.hardBrake = (buff[3] & 1) != 0;
					DCDstatus.vehicleSpeed = buff[4];
					DCDstatus.engineRPM = BitConverter.ToUInt16 (buff, 5);
				}
				if (ReadUSBData ("GPS.bin", ref lastGPSTime, buff))
				{
					DCDstatus.GPSOnline = buff[2] == 'Y';
					// Course is stored halved in one byte (90 becomes 180); coordinates are Int32
					// in 1e-7 degrees.
					DCDstatus.COG = buff[3] * 2;
					DCDstatus.SOG = buff[4];
					DCDstatus.Latitude = BitConverter.ToInt32 (buff, 5) / 10000000.0;
					DCDstatus.Longitude = BitConverter.ToInt32 (buff, 9) / 10000000.0;
					DCDstatus.IgnitionOn = buff[13] == 'Y';
					DCDstatus.dcdHandcode = BitConverter.ToUInt16 (buff, 14);
					// Only a changed handcode triggers a lookup; an unknown one leaves the current
					// truck unchanged.
					if (DCDstatus.dcdHandcode != DCDstatus.lastHandCode)
					{
						DCDstatus.lastHandCode = DCDstatus.dcdHandcode;
						int index = Connections.VehicleList.FindIndex (v => v.DevId == DCDstatus.dcdHandcode);
						if (index >= 0)
							Connections.truck = Connections.VehicleList[index].UnitNum;
					}
				}
				if (ReadUSBData ("cell.bin", ref lastCellTime, buff))
				{
					DCDstatus.cellOnline = buff[2] == 'Y';
					DCDstatus.connectedToServer = buff[3] == 'Y';
					DCDstatus.signalStrength = buff[4];
				}
				if (ReadUSBData ("handcode.bin", ref lastHandcodeTime, buff))
				{
					DCDstatus.dcdHandcode = BitConverter.ToUInt16 (buff, 2);
					if (DCDstatus.dcdHandcode != DCDstatus.lastHandCode)
					{
						DCDstatus.lastHandCode = DCDstatus.dcdHandcode;
						int index = Connections.VehicleList.FindIndex (v => v.DevId == DCDstatus.dcdHandcode);
						if (index >= 0)
							Connections.truck = Connections.VehicleList[index].UnitNum;
					}
				}
			}
			catch(Exception e){
				// An exception skips the remaining files for this pass; their times were not
				// updated, so they are tried again next second.
				Connections.messLog.Flush (e.Message);
			}
		}
	}

	public class ReadUsbServiceBinder : Binder 
	{
		protected ReadUsbService service;
		public ReadUsbService Service 
		{ 
			get { return this.service; }
		}

		public bool IsBound { get; set; }

		public ReadUsbServiceBinder(ReadUsbService service)
		{
			this.service = service;
		}
	}
}
