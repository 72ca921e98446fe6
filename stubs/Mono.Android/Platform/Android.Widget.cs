// Stand-in for Mono.Android's Android.Widget as the platform code (002, 005) calls it: text views, buttons,
// switches, layouts and the video view. No screen exists here: a widget keeps what is set on it.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView(Context context) : base(context) { }

		public string Text { get; set; }
		public int MaxLines { get; set; } = int.MaxValue;
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public GravityFlags Gravity { get; set; }
		public int HorizontalFadingEdgeLength { get; set; }
		public Color TextColor { get; private set; }
		public float TextSize { get; private set; }
		public Typeface Typeface { get; private set; }
		public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

		public void SetSingleLine(bool singleLine) { MaxLines = singleLine ? 1 : int.MaxValue; }
		public void SetMaxLines(int maxLines) { MaxLines = maxLines; }
		public void SetTextColor(Color color) { TextColor = color; }
		public void SetTypeface(Typeface typeface, TypefaceStyle style) { Typeface = typeface; }
		/// <summary>
		/// The unit is ignored, so TextSize echoes the number given; Android converts the size by
		/// its unit and TextSize reports pixels.
		/// </summary>
		public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }
		public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { CompoundDrawables = new[] { left, top, right, bottom }; }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
	}

	public class CompoundButton : Button
	{
		public CompoundButton(Context context) : base(context) { }
		public bool Checked { get; set; }
	}

	public class Switch : CompoundButton
	{
		public Switch(Context context) : base(context) { }
		public Drawable TrackDrawable { get; set; } = new Drawable();
		public Drawable ThumbDrawable { get; set; } = new Drawable();
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public int ImageResource { get; private set; }
		public void SetImageResource(int resId) { ImageResource = resId; }
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }
	}

	public partial class FrameLayout
	{
		public FrameLayout(Context context) : base(context) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
		}
	}

	public class MediaController : FrameLayout
	{
		public MediaController(Context context) : base(context) { }
		/// <summary>
		/// Shows nothing here; Android shows the controller for the given number of milliseconds.
		/// </summary>
		public void Show(int timeout) { }
	}

	// Plays a video file: with no decoder here, a video's length and position stay 0 and playing ends at once.
	public class VideoView : View
	{
		Android.Media.MediaPlayer.IOnPreparedListener preparedListener;

		public VideoView(Context context) : base(context) { }

		public string VideoPath { get; private set; }
		public bool IsPlaying { get; private set; }
		public int CurrentPosition => 0;
		public MediaController MediaController { get; private set; }

		public void SetMediaController(MediaController controller) { MediaController = controller; }
		/// <summary>
		/// OnPrepared runs inside this call, and only if the listener was set first; Android
		/// prepares the video later and calls the listener asynchronously.
		/// </summary>
		public void SetVideoPath(string path) { VideoPath = path; preparedListener?.OnPrepared(new Android.Media.MediaPlayer()); }
		public void SetOnPreparedListener(Android.Media.MediaPlayer.IOnPreparedListener listener) { preparedListener = listener; }
		public void SetZOrderOnTop(bool onTop) { }
		public void Start() { IsPlaying = true; }
		public void Pause() { IsPlaying = false; }
	}
}
