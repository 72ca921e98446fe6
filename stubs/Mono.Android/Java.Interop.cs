// Stand-in for Java.Interop (JniPeerMembers and its method and field groups, JniObjectReference,
// JniArgumentValue, IJavaPeerable) and Mono.Android's Java.Interop.TypeManager and EventHelper.
// No JVM exists here: member lookups and calls do nothing and return empty references or defaults.
using System;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}

		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;

		/// <summary>
		/// Java.Interop's JniObjectReference.Dispose also deletes the JNI reference according to
		/// its type before clearing it. This one only resets the struct to default, which gives a
		/// zero handle and the Invalid type.
		/// </summary>
		public static void Dispose(ref JniObjectReference reference)
		{
			reference = default;
		}
	}

	public struct JniArgumentValue
	{
		readonly long value;

		public JniArgumentValue(bool value) { this.value = value ? 1 : 0; }
		public JniArgumentValue(sbyte value) { this.value = value; }
		public JniArgumentValue(char value) { this.value = value; }
		public JniArgumentValue(short value) { this.value = value; }
		public JniArgumentValue(int value) { this.value = value; }
		public JniArgumentValue(long value) { this.value = value; }
		public JniArgumentValue(float value) { this.value = BitConverter.SingleToInt32Bits(value); }
		public JniArgumentValue(double value) { this.value = BitConverter.DoubleToInt64Bits(value); }
		public JniArgumentValue(IntPtr value) { this.value = (long)value; }
		public JniArgumentValue(JniObjectReference value) { this.value = (long)value.Handle; }
		public JniArgumentValue(IJavaPeerable value) { this.value = value == null ? 0 : (long)value.PeerReference.Handle; }
	}

	public sealed class JniType
	{
		/// <summary>
		/// Java.Interop's JniType looks the class up through JNI when it is constructed, and an
		/// unknown name fails there. This one only keeps the name, so any string is accepted and no
		/// class reference is ever held.
		/// </summary>
		public JniType(string classname)
		{
			Name = classname;
		}

		public string Name { get; }
		// No class can be loaded without a JVM.
		public JniObjectReference PeerReference => default;
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute(string[] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string[] TypeParameters { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
			: this(jniPeerTypeName, managedPeerType, false)
		{
		}

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType(jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods(this);
			StaticMethods = new JniStaticMethods(this);
			InstanceFields = new JniInstanceFields(this);
			StaticFields = new JniStaticFields(this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			internal JniInstanceMethods(JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			/// <summary>
			/// The reference returned is always the empty one. A peer whose handle is set from it
			/// has a zero Handle and IsValid is false. Java.Interop instead returns a new local
			/// reference to the Java object it constructed.
			/// </summary>
			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

			public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public float InvokeAbstractSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		}

		public sealed unsafe class JniStaticMethods
		{
			internal JniStaticMethods(JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
			public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
			public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
			public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => 0;
			public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => 0;
			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
		}

		public sealed class JniInstanceFields
		{
			internal JniInstanceFields(JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
			public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => false;
			public int GetInt32Value(string encodedMember, IJavaPeerable self) => 0;
			public long GetInt64Value(string encodedMember, IJavaPeerable self) => 0;
			public float GetSingleValue(string encodedMember, IJavaPeerable self) => 0;
			public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
			public void SetValue(string encodedMember, IJavaPeerable self, bool value) { }
			public void SetValue(string encodedMember, IJavaPeerable self, int value) { }
			public void SetValue(string encodedMember, IJavaPeerable self, long value) { }
			public void SetValue(string encodedMember, IJavaPeerable self, float value) { }
		}

		public sealed class JniStaticFields
		{
			internal JniStaticFields(JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public JniObjectReference GetObjectValue(string encodedMember) => default;
			public bool GetBooleanValue(string encodedMember) => false;
			public int GetInt32Value(string encodedMember) => 0;
			public long GetInt64Value(string encodedMember) => 0;
			public float GetSingleValue(string encodedMember) => 0;
			public void SetValue(string encodedMember, JniObjectReference value) { }
			public void SetValue(string encodedMember, bool value) { }
			public void SetValue(string encodedMember, int value) { }
			public void SetValue(string encodedMember, long value) { }
			public void SetValue(string encodedMember, float value) { }
		}
	}

	public static class TypeManager
	{
		// Without a JVM no Java class is ever looked up, so registered packages are not consulted.
		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
		}

		/// <summary>Finds "javaType:managedType" in the mapping list and returns the managed type name.</summary>
		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			foreach (string mapping in mappings)
			{
				if (mapping.StartsWith(prefix, StringComparison.Ordinal))
					return mapping.Substring(prefix.Length);
			}
			return null;
		}
	}

	public static class EventHelper
	{
		/// <summary>Creates the shared listener implementor on the first handler, registers it, then adds the handler.</summary>
		public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || !TryGetTarget(implementor, out impl))
			{
				impl = creator();
				implementor = new WeakReference(impl, true);
				setListener(impl);
			}
			add(impl);
		}

		/// <summary>Removes the handler; once the implementor has none left it is unregistered and dropped.</summary>
		public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl;
			if (implementor == null || !TryGetTarget(implementor, out impl))
				return;
			remove(impl);
			if (empty(impl))
			{
				unsetListener(impl);
				impl.Dispose();
				implementor = null;
			}
		}

		static bool TryGetTarget<TImplementor>(WeakReference reference, out TImplementor target)
			where TImplementor : class
		{
			target = reference.Target as TImplementor;
			return target != null;
		}
	}
}
