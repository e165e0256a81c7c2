// Stands in for android.hardware.Camera (the device's back camera) and the sensor types the app names.
using System.Collections.Generic;
using DeviceHost;

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object
	{
		public interface IShutterCallback { void OnShutter (); }
		public interface IPictureCallback { void OnPictureTaken (byte[] data, Camera camera); }

		public class Size : Java.Lang.Object
		{
			public int Width, Height;
			public Size (int w, int h) { Width = w; Height = h; }
		}

		public class Parameters : Java.Lang.Object
		{
			internal int width = 1280, height = 720;
			public IList<Size> SupportedPictureSizes => new List<Size> { new Size (1280, 720), new Size (1024, 768), new Size (800, 600), new Size (640, 480) };
			public void SetPictureSize (int width, int height) { this.width = width; this.height = height; }
			public void SetRotation (int rotation) { }
			internal Parameters Copy () => (Parameters) MemberwiseClone ();
		}

		Parameters parameters = new Parameters ();
		bool previewing, released;

		public static Camera Open () => new Camera ();
		public Parameters GetParameters () => parameters.Copy ();
		public void SetParameters (Parameters p) { parameters = p.Copy (); }
		public void SetPreviewTexture (Graphics.SurfaceTexture surface) { }
		public void SetDisplayOrientation (int degrees) { }
		public void StartPreview () { previewing = true; }
		public void Release () { previewing = false; released = true; }

		public void TakePicture (IShutterCallback shutter, IPictureCallback raw, IPictureCallback jpeg)
		{
			if (!previewing)
				throw new Java.Lang.RuntimeException ("takePicture failed");
			previewing = false;
			int w = parameters.width, h = parameters.height;
			Host.Post (() => {
				if (!released)
					jpeg?.OnPictureTaken (Host.PlaceholderJpeg (w, h), this);
			});
		}
	}

	public enum SensorStatus { Unreliable, AccuracyLow, AccuracyMedium, AccuracyHigh }
	public class Sensor : Java.Lang.Object { }
	public class SensorEvent : Java.Lang.Object { }
	public class SensorManager : Java.Lang.Object { }

	public interface ISensorEventListener
	{
		void OnAccuracyChanged (Sensor sensor, SensorStatus accuracy);
		void OnSensorChanged (SensorEvent e);
	}
}
