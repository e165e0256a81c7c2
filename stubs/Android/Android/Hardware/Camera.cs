// Stands in for android.hardware.Camera (the device's back camera) and the sensor types the app names.
using DeviceHost;

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object
	{
		public interface IShutterCallback { }
		public interface IPictureCallback { void OnPictureTaken (byte[] data, Camera camera); }

		public class Parameters : Java.Lang.Object
		{
			internal int width = 1280, height = 720;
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

		/// <summary>
		/// The shutter and raw callbacks are never called in this stub, unlike Android; only jpeg
		/// gets host-made data of the set picture size on a later UI-thread turn.
		/// </summary>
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

	public enum SensorStatus { }
	public class Sensor : Java.Lang.Object { }
	public class SensorEvent : Java.Lang.Object { }
	public class SensorManager : Java.Lang.Object { }

	public interface ISensorEventListener
	{
		void OnAccuracyChanged (Sensor sensor, SensorStatus accuracy);
		void OnSensorChanged (SensorEvent e);
	}
}
