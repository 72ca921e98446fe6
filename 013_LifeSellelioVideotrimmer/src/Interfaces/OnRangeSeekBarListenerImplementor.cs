/*
 * Delivers the four Java OnRangeSeekBarListener callbacks to managed code as separate events. The
 * constructor creates the Java peer object. Each callback lands in the matching On... method,
 * which wraps the view, int and float in its own EventArgs type and raises the matching handler
 * field with the stored sender. A callback whose handler field is null is dropped silently.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	/// <summary>
	/// Holds the onCreate arguments as received; all three properties are read-only, so one handler
	/// cannot change what the next handler sees.
	/// </summary>
	public class CreateEventArgs : global::System.EventArgs {
		
		public CreateEventArgs (Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0;
		public Life.Sellelio.Videotrimmer.View.RangeSeekBarView P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
		float p2;
		public float P2 {
			get { return p2; }
		}
	}
}

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	/// <summary>
	/// Carries the same three read-only values as CreateEventArgs but is a distinct type, so an
	/// EventHandler&lt;SeekEventArgs&gt; fits only OnSeekHandler.
	/// </summary>
	public class SeekEventArgs : global::System.EventArgs {
		
		public SeekEventArgs (Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0;
		public Life.Sellelio.Videotrimmer.View.RangeSeekBarView P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
		float p2;
		public float P2 {
			get { return p2; }
		}
	}
}

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	/// <summary>
	/// Distinct type for onSeekStart, matching only OnSeekStartHandler.
	/// </summary>
	public class SeekStartEventArgs : global::System.EventArgs {
		
		public SeekStartEventArgs (Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0;
		public Life.Sellelio.Videotrimmer.View.RangeSeekBarView P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
		float p2;
		public float P2 {
			get { return p2; }
		}
	}
}

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	/// <summary>
	/// Distinct type for onSeekStop, matching only OnSeekStopHandler.
	/// </summary>
	public class SeekStopEventArgs : global::System.EventArgs {
		
		public SeekStopEventArgs (Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0;
		public Life.Sellelio.Videotrimmer.View.RangeSeekBarView P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
		float p2;
		public float P2 {
			get { return p2; }
		}
	}
}

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	[global::Android.Runtime.Register ("mono/life/sellelio/videotrimmer/interfaces/OnRangeSeekBarListenerImplementor")]
	internal sealed class IOnRangeSeekBarListenerImplementor : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener {
	
		object? sender;
		
		public IOnRangeSeekBarListenerImplementor (object? sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/life/sellelio/videotrimmer/interfaces/OnRangeSeekBarListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// StartCreateInstance made the Java object, and TransferLocalRef handed its local
			// reference to this wrapper; this call then runs the Java no-argument constructor.
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// sender is captured once here and passed as the first argument of every raised event.
			global::System.GC.KeepAlive (this.sender = sender);
		}

		public System.EventHandler<CreateEventArgs>? OnCreateHandler;
		public void OnCreate (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			// Each method snapshots its handler field into a local before the null check, so a
			// handler cleared in the meantime cannot lead to a null call.
			global::System.EventHandler<CreateEventArgs>? handler = OnCreateHandler;
			if (handler != null)
				handler (sender, new CreateEventArgs (p0, p1, p2));
		}

		public System.EventHandler<SeekEventArgs>? OnSeekHandler;
		public void OnSeek (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			global::System.EventHandler<SeekEventArgs>? handler = OnSeekHandler;
			if (handler != null)
				handler (sender, new SeekEventArgs (p0, p1, p2));
		}

		public System.EventHandler<SeekStartEventArgs>? OnSeekStartHandler;
		public void OnSeekStart (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			global::System.EventHandler<SeekStartEventArgs>? handler = OnSeekStartHandler;
			if (handler != null)
				handler (sender, new SeekStartEventArgs (p0, p1, p2));
		}

		public System.EventHandler<SeekStopEventArgs>? OnSeekStopHandler;
		public void OnSeekStop (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			global::System.EventHandler<SeekStopEventArgs>? handler = OnSeekStopHandler;
			if (handler != null)
				handler (sender, new SeekStopEventArgs (p0, p1, p2));
		}
		
		internal static bool __IsEmpty (IOnRangeSeekBarListenerImplementor value)
		{
			// Returns true only when all four handler fields are null; a single attached handler
			// makes it false.
			return value.OnCreateHandler == null && value.OnSeekHandler == null && value.OnSeekStartHandler == null && value.OnSeekStopHandler == null;
		}
	}
}
