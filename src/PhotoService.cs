/*
 * Uploads stored photo records in the background while SharedMethods.CheckDBValid() holds. Records
 * are taken from FileUtil one at a time, and each becomes a .jpg and an .xml object in storage. A
 * record buffer holds a 20-byte header, then a 4-byte picture length, then the picture bytes. The
 * picture upload is retried first. Then the header is decoded into PhotoData, serialized to XML
 * and retried until stored, after which the record file is deleted.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Graphics;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Text;
using System.Xml;

namespace JalriZo
{
	[Service]
	public class PhotoService : Service
	{
		IBinder binder;
		ObjStoreAndroid ObjectSender = new ObjStoreAndroid();

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			// DoWork only starts another task and returns, so this call does not block.
			Task.Factory.StartNew (() => DoWork ());
			return StartCommandResult.Sticky;
		}
		public override IBinder OnBind (Intent intent)
		{
			binder = new PhotoServiceBinder(this);
			return binder;
		}
		public void DoWork()
		{
			if(SharedMethods.CheckDBValid ()){
				new Task(async () =>
				{
					Connections.messLog.Flush("Picture BW Worker Started");
					// tickIt counts 100 ms sleeps; a lookup runs at zero or below, and resetting
					// it to 100 spaces idle lookups about 10 seconds apart.
					int tickIt = 0;
					while(SharedMethods.CheckDBValid())
					{
						Thread.Sleep(100);
						if(tickIt-- <= 0)
						{
							// Cleared once a record is handled, so the next lookup follows after
							// 100 ms instead of a full tick cycle.
							bool resetTick = true;
							FileUtil fu = FileUtil.FindFirst(new TimeSpan(Connections.hour,0,0));
							if(fu!=null)
							{
								DateTime curDateTime = DateTime.UtcNow;
								byte[] packet = fu.RecordBuf;
								// The picture length sits right after the 20-byte header, so the
								// picture bytes begin at offset 24.
								int p = 20;
								int pictureSize = GetInt32(packet, ref p);
								byte[] picture = new byte[pictureSize];
								Array.Copy(packet, p, picture, 0, pictureSize);
								// Both keys share one UTC timestamp so the .jpg and its .xml pair
								// up.
								string objKey = String.Format("public/{0}/{1}/{2}.jpg", Connections.customerCode, Connections.phone, curDateTime.ToString("yyyyMMddHHmmssfff"));
								string xmlKey = String.Format("public/{0}/{1}/{2}.xml", Connections.customerCode, Connections.phone, curDateTime.ToString("yyyyMMddHHmmssfff"));
								// An exception ends picture retries and moves on to the metadata
								// upload.
								try{
									while(SharedMethods.CheckDBValid())
									{
										if(await ObjectSender.SendPictureObj(objKey, picture))
										{
											Connections.messLog.Flush("Picture Data Sent");
											break;
										}
										Thread.Sleep(100);
									}
								}catch(Exception e){
									Connections.messLog.Flush("Failed to Send Picture Obj:{0}", e.Message);
								}
								//keep trying to send the picture data until it is stored
								while(SharedMethods.CheckDBValid())
								{
									PhotoData data = new PhotoData ();
									resetTick = false;
									try
									{
										// Header layout is 6 date bytes, then latitude and
										// longitude as Int32 in 1e-7 degrees (455000000 becomes
										// 45.5). Next come a bearing byte times 3 (60 becomes
										// 180), a speed byte and a float accuracy, 20 bytes in
										// all.
										int index = 0;
										data.date = TryToDecode (packet, ref index);
										data.lat = (double)this.GetInt32 (packet, ref index) / 10000000;
										data.lon = (double)this.GetInt32 (packet, ref index) / 10000000;
										data.ber = packet [index++] * 3;
										data.speed = packet [index++];
										data.GpsAccuracy = this.GetFloat (packet, ref index);
										data.customer = Connections.customerCode;
										data.user = Connections.driver;
										data.phone = Connections.phone;
										data.truck = Connections.truck;
										data.ObjKey = objKey;
										string xml = xmlToString(SerializeTools.SerializeToXmlDocument(data));
										byte[] xmlByte = System.Text.Encoding.UTF8.GetBytes(xml);
										// Only a successful metadata upload deletes the record;
										// failures retry every 100 ms until success or until
										// CheckDBValid turns false.
										if (await ObjectSender.SendPictureData (SharedMethods.GetCustomerBucket (), xmlKey, xmlByte)) {
											//delete file
											FileUtil.Delete(fu.fileName);
											break;
										}
									}
									catch(Exception e){
										Connections.messLog.Flush("Failed to Send Picture Data: {0}", e.Message);
									}
									Thread.Sleep(100);
								}
							}

							if(resetTick)
							{
								tickIt = 100;
							}
						}
					}
				}).Start();
			}
		}

		/// <summary>
		/// Writes the document without an XML declaration; logs and returns null if writing fails.
		/// </summary>
		public static string xmlToString(XmlDocument doc)
		{
			try {
				using(StringWriter str = new StringWriter ()) 
				using(XmlWriter w = XmlWriter.Create (str, new XmlWriterSettings { OmitXmlDeclaration = true })) {
					doc.WriteTo (w);
					w.Flush ();
					return str.GetStringBuilder().ToString();
				}
			}
			catch(Exception e)
			{
				Connections.messLog.Flush("XmlToString Failed: {0}", e.Message);
				return null;
			}
		}

		/// <summary>
		/// Reads an Int32 at p and advances p by 4 even on failure, returning 0 then, so later
		/// fields keep their offsets.
		/// </summary>
		private int GetInt32(byte[] buf, ref int p)
		{
			int ret = 0;
			try{
				ret = BitConverter.ToInt32 (buf, p);
			}
			catch(Exception e){
				Connections.messLog.Flush("Failed to convert Int32: {0}", e.Message);
			}
			p += Marshal.SizeOf (ret);
			return ret;
		}

		/// <summary>
		/// Same pattern as GetInt32: returns 0 on failure, and p always advances by 4.
		/// </summary>
		private float GetFloat(byte[] buf, ref int p)
		{
			float ret = 0;
			try{
				ret = BitConverter.ToSingle (buf, p);
			}
			catch(Exception e){
				Connections.messLog.Flush("Failed to get Float: {0}", e.Message);
			}
			p += Marshal.SizeOf (ret);
			return ret;
		}

		private short GetInt16(byte[] buf, ref int p)
		{
			short ret = 0;
			try{
				ret = BitConverter.ToInt16 (buf, p);
			}
			catch(Exception e){
				Connections.messLog.Flush("Failed to Get int16: {0}", e.Message);
			}
			p += Marshal.SizeOf (ret);
			return ret;
		}

		/// <summary>
		/// Builds a time from six bytes: years after 2000, month, day, hour, minute, second.
		/// Invalid values give DateTime.MinValue, and the finally block advances p by 6 either way.
		/// </summary>
		DateTime TryToDecode(byte[] data, ref int p){
			DateTime dt = DateTime.MinValue;
			try{
				dt = new DateTime (
					2000 + data [p + 0],
					data [p + 1],
					data [p + 2],
					data [p + 3],
					data [p + 4],
					data [p + 5]
				);
			}
			catch(Exception e){
				Connections.messLog.Flush("Failed to Encode: {0}", e.Message);
			}
			finally{
				p += 6;
			}
			return dt;
		}
	}

	/// <summary>
	/// Hands bound clients the service instance it was created with.
	/// </summary>
	public class PhotoServiceBinder : Binder 
	{
		protected PhotoService service;
		public PhotoService Service 
		{ 
			get { return this.service; }
		}

		public bool IsBound { get; set; }

		public PhotoServiceBinder(PhotoService service)
		{
			this.service = service;
		}
	}
}
