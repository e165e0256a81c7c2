/*
 * Collects a handwritten authorization signature and hands it to the report screen. OnCreate
 * registers the activity in Connections.activityLst, styles the signature view and wires two
 * buttons. Clear empties the pad and the cached bytes. The generate button refuses a blank pad,
 * packs the stroke points into signatureArray, stores them on LorderoReport.rptData, sets FromPad
 * and starts LorderoReport. signatureArray and FromPad are static, so the captured bytes and the
 * flag outlive this activity instance and other code can read them.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Drawing;
using SignaturePad;
using System;
using System.IO;
using Android.Graphics;

namespace JalriZo
{
	[Activity(Label = "Lordero Go")]
	public class sigPad : Activity
	{
		/// <summary>
		/// The pad's points from the last successful generate; Clear sets this back to null.
		/// </summary>
		System.Drawing.PointF[] points;
		SignaturePadView signature;
		public static byte[] signatureArray;
		public static Boolean FromPad;

		#region Form Controls
		Button Clear;
		#endregion
		/// <summary>
		/// Sig Pad Activity, captures an authorization signature for a report
		/// </summary>
		/// <param name="savedInstanceState"></param>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.sigPad);
			foreach (Activity act in Connections.activityLst)
			{
				if (act == this)
				{
					act.Finish();
				}
			}
			Connections.activityLst.Add(this);

			signature = FindViewById<SignaturePadView>(Resource.Id.signaturePad);

			Clear = FindViewById<Button>(Resource.Id.btnClear);
			Clear.Click += new EventHandler(Clear_Click);

			FindViewById<View>(Resource.Id.message).SetBackgroundColor(Android.Graphics.Color.White);
			signature.Caption.Text = "Authorization Signature";
			signature.Caption.SetTypeface(Android.Graphics.Typeface.Serif, TypefaceStyle.BoldItalic);
			signature.Caption.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
			signature.SignaturePrompt.Text = ">>";
			signature.SignaturePrompt.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
			signature.SignaturePrompt.SetTextSize(Android.Util.ComplexUnitType.Sp, 32);
			signature.BackgroundColor = Android.Graphics.Color.Rgb(255, 255, 200);
			signature.StrokeColor = Android.Graphics.Color.Black;
			signature.BackgroundImageView.SetImageResource(Resource.Drawable.my_logo);
			// SetAlpha takes 0–255, so 16 leaves the logo faint behind the strokes.
			signature.BackgroundImageView.SetAlpha(16);
			signature.BackgroundImageView.SetAdjustViewBounds(true);
			var layoutParameters = new Android.Widget.RelativeLayout.LayoutParams(
				Android.Widget.RelativeLayout.LayoutParams.MatchParent,
				Android.Widget.RelativeLayout.LayoutParams.MatchParent);
			layoutParameters.AddRule(Android.Widget.LayoutRules.CenterInParent);
			// These margins are raw pixels, not density-independent units.
			layoutParameters.SetMargins(20, 20, 20, 20);

			signature.BackgroundImageView.LayoutParameters = layoutParameters;
			var caption = signature.Caption;
			caption.SetPadding(caption.PaddingLeft, 1, caption.PaddingRight, 25);

			Button Next = FindViewById<Button>(Resource.Id.btnGenReport);
			Next.Click += delegate
			{
				if (signature.IsBlank)
				{
					AlertDialog.Builder alert = new AlertDialog.Builder(this);
					alert.SetMessage("Please Enter a Signature.");
					alert.SetNeutralButton("Okay", delegate { return; });
					alert.Create().Show();
				}
				else
				{
					// Each point becomes 8 bytes: the 4-byte float X, then the 4-byte float Y, in
					// the platform's byte order. For example, 50 points give a 400-byte array, and
					// a reader must decode float pairs in that order.
					points = signature.Points;
					try
					{
						using (MemoryStream memStream = new MemoryStream())
						{
							foreach (System.Drawing.PointF p in points)
							{
								byte[] arrX = System.BitConverter.GetBytes(p.X);
								memStream.Write(arrX, 0, arrX.Length);
								byte[] arrY = System.BitConverter.GetBytes(p.Y);
								memStream.Write(arrY, 0, arrY.Length);

							}
							signatureArray = new byte[memStream.Length];
							// Rewinding is required because the writes left the position at the
							// end, where Read would copy nothing.
							memStream.Position = 0;
							memStream.Read(signatureArray, 0, (int)memStream.Length);
						}
					}
					catch (Exception ex)
					{
					}
					LorderoReport.rptData.Signiture = signatureArray;
					// Nothing in this class sets FromPad back to false once generate has run.
					FromPad = true;
					StartActivity(typeof(LorderoReport));
				}
			};
			Next.Dispose();
		}

		private void Clear_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clearing both the bytes and the view means IsBlank rejects the next generate
				// until a new signature is drawn.
				signatureArray = null;
				points = null;
				signature.Clear();
			}
			catch (Exception ex)
			{

			}
		}
	}

}
