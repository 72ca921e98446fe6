/*
 * Exposes a Java range seek bar view to C#: each public member forwards to the Java method with
 * the matching JNI signature through the shared _members table, and the static n_ methods route
 * calls made from Java back into the managed virtual members, so C# overrides take effect. The
 * four events are layered on the listener API: the first handler attached to any of them creates
 * one implementor, registers it with AddOnRangeSeekBarListener, and keeps it in a weak reference
 * so later handlers join the same object. A constructor must have created or attached the Java
 * peer before any other member is used, since every call goes through Handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Life.Sellelio.Videotrimmer.Interfaces;
using Object = Java.Lang.Object;

namespace Life.Sellelio.Videotrimmer.View
{
	/// <summary>
	/// Binds this type to the Java class of that name; DoNotGenerateAcw stops a Java callable
	/// wrapper from being produced for it.
	/// </summary>
	[Register("life/sellelio/videotrimmer/view/RangeSeekBarView", DoNotGenerateAcw = true)]
	public class RangeSeekBarView : global::Android.Views.View
	{
		/// <summary>
		/// Shared by all four events, so Create, Seek, SeekStart and SeekStop handlers all sit on
		/// one listener object; if the weak target is gone, the next add creates and registers a
		/// fresh implementor.
		/// </summary>
		WeakReference weak_implementor_AddOnRangeSeekBarListener;

		public event EventHandler<CreateEventArgs> Create
		{
			add
			{
				EventHelper.AddEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					__CreateIOnRangeSeekBarListenerImplementor,
					AddOnRangeSeekBarListener,
					__h => __h.OnCreateHandler += value);
			}
			remove
			{
				// When the last handler across all four events is removed and the implementor
				// reports empty, the unregister delegate runs and throws NotSupportedException,
				// because this class offers no way to detach a listener from the Java view.
				EventHelper.RemoveEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					Interfaces.IOnRangeSeekBarListenerImplementor.__IsEmpty,
					__v => { throw new NotSupportedException("Cannot unregister from Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener.AddOnRangeSeekBarListener"); },
					__h => __h.OnCreateHandler -= value);
			}
		}

		public event EventHandler<SeekEventArgs> Seek
		{
			add
			{
				EventHelper.AddEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					__CreateIOnRangeSeekBarListenerImplementor,
					AddOnRangeSeekBarListener,
					__h => __h.OnSeekHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					Interfaces.IOnRangeSeekBarListenerImplementor.__IsEmpty,
					__v => { throw new NotSupportedException("Cannot unregister from Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener.AddOnRangeSeekBarListener"); },
					__h => __h.OnSeekHandler -= value);
			}
		}

		public event EventHandler<SeekStartEventArgs> SeekStart
		{
			add
			{
				EventHelper.AddEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					__CreateIOnRangeSeekBarListenerImplementor,
					AddOnRangeSeekBarListener,
					__h => __h.OnSeekStartHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					Interfaces.IOnRangeSeekBarListenerImplementor.__IsEmpty,
					__v => { throw new NotSupportedException("Cannot unregister from Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener.AddOnRangeSeekBarListener"); },
					__h => __h.OnSeekStartHandler -= value);
			}
		}

		public event EventHandler<SeekStopEventArgs> SeekStop
		{
			add
			{
				EventHelper.AddEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					__CreateIOnRangeSeekBarListenerImplementor,
					AddOnRangeSeekBarListener,
					__h => __h.OnSeekStopHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<Interfaces.IOnRangeSeekBarListener, Interfaces.IOnRangeSeekBarListenerImplementor>(
					ref weak_implementor_AddOnRangeSeekBarListener,
					Interfaces.IOnRangeSeekBarListenerImplementor.__IsEmpty,
					__v => { throw new NotSupportedException("Cannot unregister from Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener.AddOnRangeSeekBarListener"); },
					__h => __h.OnSeekStopHandler -= value);
			}
		}


		/// <summary>
		/// JNI handle of the Java class itself, not of this instance.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer decides whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected RangeSeekBarView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}


		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe RangeSeekBarView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and is being bound to this
			// wrapper, so creating another one would leave two Java views.
			if (Handle != IntPtr.Zero)
				return;

			// Null arguments are passed to Java as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
			__args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
			// Passing GetType() lets a C# subclass get its own Java class instead of the base one.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType(), __args);
			// The handle is set before FinishCreateInstance runs the Java constructor, so
			// callbacks made during construction can find this wrapper.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);

			_members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			// Keeps context and attrs reachable until the Java constructor has finished with their
			// raw handles.
			GC.KeepAlive(context);
			GC.KeepAlive(attrs);
		}


		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe RangeSeekBarView(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue[3];
			__args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
			__args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
			// defStyleAttr travels as a plain int with no handle conversion.
			__args[2] = new JniArgumentValue(defStyleAttr);
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType(), __args);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);

			_members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			GC.KeepAlive(context);
			GC.KeepAlive(attrs);
		}


		/// <summary>
		/// Cached callback delegate, built lazily by GetGetThumbsHandler and reused for every later
		/// lookup.
		/// </summary>
		static Delegate cb_getThumbs;

		public virtual unsafe global::System.Collections.Generic.IList<Thumb> Thumbs
		{
			// Each read calls Java getThumbs and wraps the returned list; TransferLocalRef hands
			// ownership of the local reference to the wrapper so it is released with it.
			[Register("getThumbs", "()Ljava/util/List;", "GetGetThumbsHandler")]
			get { return global::Android.Runtime.JavaList<Thumb>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod("getThumbs.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}


		static Delegate cb_addOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_;

		[Register("addOnRangeSeekBarListener", "(Llife/sellelio/videotrimmer/interfaces/OnRangeSeekBarListener;)V", "GetAddOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_Handler")]
		public virtual unsafe void AddOnRangeSeekBarListener(Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// A null listener becomes a zero handle rather than throwing here.
			__args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("addOnRangeSeekBarListener.(Llife/sellelio/videotrimmer/interfaces/OnRangeSeekBarListener;)V", this, __args);
			// Keeps the listener alive until Java has received its handle.
			GC.KeepAlive(listener);
		}


		static Delegate cb_initMaxWidth;

		[Register("initMaxWidth", "()V", "GetInitMaxWidthHandler")]
		public virtual unsafe void InitMaxWidth()
		{
			// Takes no arguments; whatever width it computes stays on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod("initMaxWidth.()V", this, null);
		}


		static Delegate cb_setThumbValue_IF;

		/// <summary>
		/// The (IF)V descriptor means an int and a float returning void; index is not range-checked
		/// here, so any bounds handling happens in Java.
		/// </summary>
		[Register("setThumbValue", "(IF)V", "GetSetThumbValue_IFHandler")]
		public virtual unsafe void SetThumbValue(int index, float value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(index);
			__args[1] = new JniArgumentValue(value);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setThumbValue.(IF)V", this, __args);
		}

		/// <summary>
		/// Builds the callback delegate on first request and returns the same instance afterwards.
		/// </summary>
		static Delegate GetGetThumbsHandler()
		{
			if (cb_getThumbs == null)
				cb_getThumbs = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetThumbs);
			return cb_getThumbs;
		}

		/// <summary>
		/// Called from Java: finds the existing wrapper without taking ownership, reads the virtual
		/// Thumbs so an override can supply the list, and converts it to a new local reference for
		/// Java.
		/// </summary>
		static IntPtr n_GetThumbs(IntPtr jnienv, IntPtr native__this)
		{
			return JavaList<Thumb>.ToLocalJniHandle(Object.GetObject<RangeSeekBarView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Thumbs);
		}

		static Delegate GetAddOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_Handler()
		{
			if (cb_addOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_ == null)
				cb_addOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_);
			return cb_addOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_;
		}

		/// <summary>
		/// Resolves both the view and the listener to managed objects before calling the virtual
		/// method, so an override receives typed arguments.
		/// </summary>
		static void n_AddOnRangeSeekBarListener_Llife_sellelio_videotrimmer_interfaces_OnRangeSeekBarListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			RangeSeekBarView __this = Object.GetObject<RangeSeekBarView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener listener = Java.Lang.Object.GetObject<Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener>(native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddOnRangeSeekBarListener(listener);
		}

		static Delegate GetInitMaxWidthHandler()
		{
			if (cb_initMaxWidth == null)
				cb_initMaxWidth = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_InitMaxWidth);
			return cb_initMaxWidth;
		}

		/// <summary>
		/// DoNotTransfer leaves the caller's reference in Java's hands; only the managed wrapper is
		/// looked up.
		/// </summary>
		static void n_InitMaxWidth(IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<RangeSeekBarView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).InitMaxWidth();
		}

		static Delegate GetSetThumbValue_IFHandler()
		{
			if (cb_setThumbValue_IF == null)
				cb_setThumbValue_IF = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, float>)n_SetThumbValue_IF);
			return cb_setThumbValue_IF;
		}

		/// <summary>
		/// index and value pass through unchanged, so Java and C# see the same numbers, e.g.
		/// SetThumbValue(1, 50f) in both.
		/// </summary>
		static void n_SetThumbValue_IF(IntPtr jnienv, IntPtr native__this, int index, float value)
		{
			Object.GetObject<RangeSeekBarView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetThumbValue(index, value);
		}

		/// <summary>
		/// Holds the JNI class and method lookups keyed by strings such as "setThumbValue.(IF)V";
		/// every forwarding member resolves its Java method through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("life/sellelio/videotrimmer/view/RangeSeekBarView", typeof(RangeSeekBarView));


		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime which Java class this wrapper is bound to, for deciding how calls are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Factory handed to EventHelper when the first handler is added; the implementor receives
		/// this view so it can pass it as sender to the handlers.
		/// </summary>
		private Interfaces.IOnRangeSeekBarListenerImplementor __CreateIOnRangeSeekBarListenerImplementor()
		{
			return new Interfaces.IOnRangeSeekBarListenerImplementor(this);
		}
	}
}
