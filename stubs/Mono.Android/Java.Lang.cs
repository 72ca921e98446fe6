// Stand-in for Mono.Android's Java.Lang, Java.Lang.Annotation and Java.Lang.Reflect: the Java peer base
// classes. No JVM exists here: a peer holds whatever handle it is given (always empty on this machine),
// and looking up the peer of a handle finds none.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

		IntPtr handle;

		public Object()
		{
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle(handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference(handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// This is always zero here, because JniType in this stub never holds a class reference.
		/// </summary>
		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>
		/// Mono.Android's SetHandle acts on the transfer mode, for example by taking a global
		/// reference and deleting the local one. This stub ignores the transfer and stores the
		/// handle exactly as given.
		/// </summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		// No Java object exists, so a handle never has a managed peer to give back.
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return null;
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T>(handle, transfer);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Here Dispose(bool) clears the handle itself, so an override that skips the base call
		/// keeps its handle. In Mono.Android this method is empty, and the JNI reference is
		/// released through Dispose().
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			handle = IntPtr.Zero;
		}
	}

	[Register("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

		IntPtr handle;

		public Throwable()
		{
		}

		public Throwable(string message)
			: base(message)
		{
		}

		public Throwable(IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle(handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference(handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			handle = IntPtr.Zero;
		}
	}

	[Register("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		protected Exception(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
		protected RuntimeException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// The constant's position lives in the Java object; with no JVM it reads as the first.
		public int Ordinal() => 0;
	}

	[Register("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		internal Class(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/Void", DoNotGenerateAcw = true)]
	public sealed partial class Void : Object
	{
		internal Void(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract partial class Number : Object
	{
		protected Number(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/Short", DoNotGenerateAcw = true)]
	public sealed partial class Short : Number
	{
		internal Short(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Number
	{
		internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public partial interface IRunnable : IJavaObject, IJavaPeerable
	{
		void Run();
	}

	[Register("java/lang/Cloneable", "", "Java.Lang.ICloneableInvoker")]
	public partial interface ICloneable : IJavaObject, IJavaPeerable
	{
	}
}

namespace Java.Lang.Annotation
{
	[Register("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
	public partial interface IAnnotation : IJavaObject, IJavaPeerable
	{
	}
}

namespace Java.Lang.Reflect
{
	[Register("java/lang/reflect/Type", "", "Java.Lang.Reflect.ITypeInvoker")]
	public partial interface IType : IJavaObject, IJavaPeerable
	{
	}

	[Register("java/lang/reflect/TypeVariable", "", "Java.Lang.Reflect.ITypeVariableInvoker")]
	public partial interface ITypeVariable : IType
	{
	}

	[Register("java/lang/reflect/AccessibleObject", DoNotGenerateAcw = true)]
	public partial class AccessibleObject : Java.Lang.Object
	{
		protected AccessibleObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed partial class Method : AccessibleObject
	{
		internal Method(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/reflect/Constructor", DoNotGenerateAcw = true)]
	public sealed partial class Constructor : AccessibleObject
	{
		internal Constructor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed partial class Field : AccessibleObject
	{
		internal Field(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
