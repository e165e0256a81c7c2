// Stands in for Xamarin's signature pad control (Xamarin.Controls.SignaturePad: SignaturePad.SignaturePadView):
// a pad with a caption, a prompt and a background image that keeps the strokes drawn on it.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Android.Content;
using Android.Widget;

namespace SignaturePad
{
	public class SignaturePadView : RelativeLayout
	{
		readonly List<PointF[]> strokes = new List<PointF[]> ();

		public SignaturePadView (Context context) : base (context)
		{
			AddView (BackgroundImageView = new ImageView (context));
			AddView (Caption = new TextView (context));
			AddView (SignaturePrompt = new TextView (context) { Text = "X" });
		}

		public TextView Caption { get; }
		public TextView SignaturePrompt { get; }
		public ImageView BackgroundImageView { get; }
		public Android.Graphics.Color BackgroundColor { get; set; }
		public Android.Graphics.Color StrokeColor { get; set; }
		public bool IsBlank => strokes.Count == 0;

		// All points, one stroke after another, strokes separated by PointF.Empty.
		public PointF[] Points => strokes.SelectMany ((s, i) => i == 0 ? s : new[] { PointF.Empty }.Concat (s)).ToArray ();

		public void Clear () => strokes.Clear ();

		// A stroke drawn by the host (shell `sign`).
		public void HostSign (IList<PointF> stroke)
		{
			if (stroke.Count > 0)
				strokes.Add (stroke.ToArray ());
		}

		public override string HostDescribe () => strokes.Sum (s => s.Length) + " points";
	}
}
