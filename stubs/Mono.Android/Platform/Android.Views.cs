// Stand-in for Mono.Android's Android.Views and Android.Views.InputMethods as the platform code (002, 005)
// calls them: views, view groups, touch events and the soft keyboard. No screen exists here: a view keeps what
// is set on it, and a touch reaches it only when something calls its handlers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;

namespace Android.Views
{
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }

	[Flags]
	public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Top = 48, Bottom = 80, Center = 17 }

	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public interface IViewParent : IJavaObject
	{
		void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;

		MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }

		public MotionEventActions Action { get; }
		public float RawX => x;
		public float RawY => y;
		public float GetX() => x;
		public float GetY() => y;

		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
	}

	public partial class View
	{
		Context context;

		public View(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { this.context = context; }

		public Context Context => context;
		public Android.Content.Res.Resources Resources => context?.Resources ?? Android.Content.Res.Resources.System;
		public Drawable Background { get; set; }
		public ViewStates Visibility { get; set; }
		public string ContentDescription { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		// The window's token exists once the view is on a screen, which none is here.
		public IBinder WindowToken => null;
		public float X { get; private set; }
		public float Y { get; private set; }
		public float Z { get; private set; }
		public bool HasFocus { get; private set; }

		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler Click;

		public void SetX(float x) { X = x; }
		public void SetY(float y) { Y = y; }
		public void SetZ(float z) { Z = z; }
		public void SetBackground(Drawable background) { Background = background; }
		public virtual void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
		public void ClearFocus() { HasFocus = false; }
		public bool PerformClick() { Click?.Invoke(this, EventArgs.Empty); return Click != null; }

		// A touch goes first to the Touch handlers, as Android's OnTouchListener; unhandled, to OnTouchEvent.
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			var args = new TouchEventArgs(true, e);
			if (Touch != null)
			{
				Touch(this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent(e);
		}

		public virtual bool OnTouchEvent(MotionEvent e) => false;
		public virtual void Draw(Canvas canvas) { }
		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

		public int Width { get; private set; }
		public int Height { get; private set; }

		// The view is placed: a new size is told to it, as Android's layout pass does.
		public void Layout(int l, int t, int r, int b)
		{
			int oldWidth = Width, oldHeight = Height;
			Width = r - l;
			Height = b - t;
			if (Width != oldWidth || Height != oldHeight)
				OnSizeChanged(Width, Height, oldWidth, oldHeight);
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}
	}

	public abstract partial class ViewGroup : IViewParent
	{
		readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context) { }

		public int ChildCount => children.Count;
		public View GetChildAt(int index) => children[index];
		public bool DisallowIntercept { get; private set; }

		public virtual void AddView(View child) { children.Add(child); child.Parent = this; }
		public virtual void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child); }
		public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
		public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { DisallowIntercept = disallowIntercept; Parent?.RequestDisallowInterceptTouchEvent(disallowIntercept); }
		public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	public partial class ContextThemeWrapper
	{
		protected ContextThemeWrapper() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
	}
}

namespace Android.Views.InputMethods
{
	// The soft keyboard: it is shown until a window's token asks to hide it.
	public class InputMethodManager : Java.Lang.Object
	{
		internal static readonly InputMethodManager Device = new InputMethodManager();
		public bool IsShowing { get; private set; }
		public bool HideSoftInputFromWindow(IBinder windowToken, int flags) { var wasShowing = IsShowing; IsShowing = false; return wasShowing; }
	}
}
