// Stand-in for Mono.Android's Java.Lang, Java.IO, Java.Nio.Channels and Org.Json members that the platform
// code (005) calls: class lookups, char sequences, files and their output channels, and JSON objects. Files are
// the machine's own files.
using System;
using System.Collections.Generic;
using Android.Runtime;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Java.Lang
{
	public partial class Object
	{
		// A managed array handed to Java travels as one Java array object.
		public static implicit operator Object(Object[] value) => value == null ? null : new ObjectArray(value);
	}

	public sealed class ObjectArray : Object
	{
		internal ObjectArray(Object[] items) { Items = items; }
		public Object[] Items { get; }
	}

	public partial interface ICharSequence : IJavaObject
	{
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String(string value) { this.value = value; }
		public override string ToString() => value;
	}

	public sealed partial class Class
	{
		Class(Type type) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Type = type; }

		public Type Type { get; }
		/// <summary>
		/// Gives the .NET full type name, such as Java.Lang.String, where Mono.Android gives the
		/// Java class name java.lang.String.
		/// </summary>
		public string Name => Type.FullName;

		public static Class FromType(Type type) => new Class(type);
	}

	public class NullPointerException : RuntimeException
	{
		public NullPointerException(string message) : base(message) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message) { }
	}
}

namespace Java.IO
{
	public partial class File
	{
		public File(string pathname) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Path = pathname; }

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
		public string Name => System.IO.Path.GetFileName(Path);
		public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
		public long Length() => System.IO.File.Exists(Path) ? new System.IO.FileInfo(Path).Length : 0;
		/// <summary>
		/// A directory is never deleted and gives false; java.io.File.delete also removes an empty
		/// directory.
		/// </summary>
		public bool Delete() { if (!System.IO.File.Exists(Path)) return false; System.IO.File.Delete(Path); return true; }
		public override string ToString() => Path;
	}

	public class IOException : Java.Lang.Exception
	{
		public IOException(string message) : base(message) { }
	}

	public class FileOutputStream : Java.Lang.Object, ICloseable
	{
		readonly System.IO.FileStream stream;

		public FileOutputStream(string name, bool append) { stream = new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write); Channel = new Java.Nio.Channels.FileChannel(stream); }
		public FileOutputStream(File file, bool append) : this(file.Path, append) { }

		public Java.Nio.Channels.FileChannel Channel { get; }
		public void Write(byte[] buffer) { stream.Write(buffer, 0, buffer.Length); }
		public void Close() { stream.Dispose(); }
		protected override void Dispose(bool disposing) { if (disposing) stream.Dispose(); base.Dispose(disposing); }
	}
}

namespace Java.Nio.Channels
{
	// A channel onto an open file: what is written goes to the file.
	public class FileChannel : Java.Lang.Object, IWritableByteChannel
	{
		readonly System.IO.Stream stream;
		internal FileChannel(System.IO.Stream stream) { this.stream = stream; }
		public System.IO.Stream Stream => stream;
		public bool IsOpen => stream.CanWrite || stream.CanRead;
		public void Close() { stream.Dispose(); }
	}
}

namespace Org.Json
{
	public class JSONException : Java.Lang.Exception
	{
		public JSONException(string message) : base(message) { }
	}

	// A JSON object parsed from its text.
	public class JSONObject : Java.Lang.Object
	{
		readonly JsonObject value;

		public JSONObject(string json)
		{
			try { value = JsonNode.Parse(json) as JsonObject ?? throw new JSONException("Value is not a JSONObject"); }
			catch (JsonException ex) { throw new JSONException(ex.Message); }
		}

		public bool Has(string name) => value.ContainsKey(name);
		/// <summary>
		/// A JSON null throws JSONException here; Android's getString returns the text "null" for
		/// it.
		/// </summary>
		public string GetString(string name) => value.TryGetPropertyValue(name, out var node) && node != null ? (node is JsonValue text && text.TryGetValue(out string s) ? s : node.ToJsonString()) : throw new JSONException("No value for " + name);
		public IEnumerable<string> Keys() { foreach (var property in value) yield return property.Key; }
		public override string ToString() => value.ToJsonString();
	}
}
