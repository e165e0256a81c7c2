using Android.Graphics;
namespace JalriZo
{
	public static class BitmapHelpers
	{
		/// <summary>
		/// Decodes the image downsampled to roughly fit width x height. Returns null when decoding
		/// fails, after logging the message.
		/// </summary>
		public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
		{
            Bitmap resizedPhoto = null;
            try
            {
                // First we get the the dimensions of the file on disk
                BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
                BitmapFactory.DecodeFile(fileName, options);

                // Next we calculate the ratio that we need to resize the image by
                // in order to fit the requested dimensions at 
                int outHeight = options.OutHeight;
                int outWidth = options.OutWidth;
                int inSampleSize = 1;

                // The factor comes from the shorter image side. For example, 4000x3000 into
                // 800x600 gives 3000 / 600 = 5. Integer division rounds the factor down.
                if (outHeight > height || outWidth > width)
                {
                    inSampleSize = outWidth > outHeight
                                    ? outHeight / height
                                    : outWidth / width;
                }

                // Now we will load the image and have BitmapFactory resize it for us.
                options.InSampleSize = inSampleSize;
                options.InJustDecodeBounds = false;
                // This second decode allocates pixels; the first only read the dimensions.
                resizedPhoto = BitmapFactory.DecodeFile(fileName, options);
            }
            catch (System.Exception ex)
            {
                Connections.messLog.Flush(ex.Message);
            }
            return resizedPhoto;
		}
	}
}
