// Stands in for android.view.TextureView and android.graphics.SurfaceTexture: a camera preview surface, ready once the view is laid out in a shown window.
using Android.Content;
using DeviceHost;

namespace Android.Graphics
{
	public class SurfaceTexture : Java.Lang.Object { }
}

namespace Android.Views
{
	public class TextureView : View
	{
		public interface ISurfaceTextureListener
		{
			void OnSurfaceTextureAvailable (Graphics.SurfaceTexture surface, int width, int height);
			bool OnSurfaceTextureDestroyed (Graphics.SurfaceTexture surface);
			void OnSurfaceTextureSizeChanged (Graphics.SurfaceTexture surface, int width, int height);
			void OnSurfaceTextureUpdated (Graphics.SurfaceTexture surface);
		}

		public TextureView (Context context) : base (context) { }
		public ISurfaceTextureListener SurfaceTextureListener { get; set; }
		Graphics.SurfaceTexture surface;

		/// <summary>
		/// The surface is made once and OnSurfaceTextureDestroyed is never called in this stub,
		/// while Android destroys the surface when the view leaves its window.
		/// </summary>
		protected override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			Host.Post (() => {
				if (surface != null)
					return;
				surface = new Graphics.SurfaceTexture ();
				SurfaceTextureListener?.OnSurfaceTextureAvailable (surface, Context.Resources.DisplayMetrics.WidthPixels, Context.Resources.DisplayMetrics.HeightPixels);
			});
		}
	}
}
