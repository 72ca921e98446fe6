// Stand-in for Mono.Android's Android.Security.Keystore, Java.Security and Javax.Crypto as the security
// service (005) calls them: the device's AndroidKeyStore, which keeps secret keys by alias between runs (in
// the device's storage), and AES ciphers that do real encryption with those keys (.NET's AES underneath).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Android.Runtime;
using Java.Security;
using Java.Security.Spec;

namespace Android.Security.Keystore
{
	[Flags]
	public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4, Verify = 8 }

	public static class KeyProperties
	{
		public const string KeyAlgorithmAes = "AES";
		public const string BlockModeCbc = "CBC";
		public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
	}

	public sealed class KeyGenParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
	{
		KeyGenParameterSpec(string keystoreAlias) { KeystoreAlias = keystoreAlias; }

		public string KeystoreAlias { get; }
		public bool IsUserAuthenticationRequired { get; private set; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly KeyGenParameterSpec spec;

			/// <summary>
			/// Only the alias and the user-authentication flag are kept. The purposes, block modes,
			/// paddings and the other requirements set below are ignored, whereas Android's key
			/// store enforces them on every use of the key.
			/// </summary>
			public Builder(string keystoreAlias, [GeneratedEnum] KeyStorePurpose purposes) { spec = new KeyGenParameterSpec(keystoreAlias); }

			public Builder SetBlockModes(params string[] blockModes) => this;
			public Builder SetEncryptionPaddings(params string[] paddings) => this;
			public Builder SetRandomizedEncryptionRequired(bool required) => this;
			public Builder SetUnlockedDeviceRequired(bool unlockedDeviceRequired) => this;
			public Builder SetUserAuthenticationRequired(bool required) { spec.IsUserAuthenticationRequired = required; return this; }
			public Builder SetUserAuthenticationValidityDurationSeconds(int seconds) => this;
			public KeyGenParameterSpec Build() => spec;
		}
	}

	public class UserNotAuthenticatedException : InvalidKeyException
	{
		public UserNotAuthenticatedException(string message) : base(message) { }
	}

	public class KeyPermanentlyInvalidatedException : InvalidKeyException
	{
		public KeyPermanentlyInvalidatedException(string message) : base(message) { }
	}
}

namespace Java.Security
{
	public interface IKey : IJavaObject
	{
		string Algorithm { get; }
	}

	public class GeneralSecurityException : Java.Lang.Exception
	{
		public GeneralSecurityException(string message) : base(message) { }
	}

	public class InvalidKeyException : GeneralSecurityException
	{
		public InvalidKeyException(string message) : base(message) { }
	}

	public class KeyStoreException : GeneralSecurityException
	{
		public KeyStoreException(string message) : base(message) { }
	}

	// The device's key store: keys by alias, kept in the device's storage between runs.
	public class KeyStore : Java.Lang.Object
	{
		/// <summary>
		/// The key bytes are written to this file as they are; Android's key store never gives the
		/// app the key material.
		/// </summary>
		static readonly string StoreFile = Path.Combine(Android.Content.Context.DeviceStorage, "keystore.json");
		internal static readonly ConcurrentDictionary<string, IKey> AndroidKeyStore = new ConcurrentDictionary<string, IKey>(File.Exists(StoreFile)
			? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, byte[]>>(File.ReadAllText(StoreFile)).Select(entry => KeyValuePair.Create(entry.Key, (IKey)new Javax.Crypto.SecretKey(entry.Value)))
			: Enumerable.Empty<KeyValuePair<string, IKey>>());

		internal static void Save()
		{
			lock (AndroidKeyStore)
			{
				Directory.CreateDirectory(Android.Content.Context.DeviceStorage);
				File.WriteAllText(StoreFile, System.Text.Json.JsonSerializer.Serialize(AndroidKeyStore.ToDictionary(entry => entry.Key, entry => ((Javax.Crypto.SecretKey)entry.Value).Encoded)));
			}
		}

		bool loaded;

		KeyStore() { }

		public static KeyStore GetInstance(string type)
		{
			if (type != "AndroidKeyStore")
				throw new KeyStoreException(type + " not found");
			return new KeyStore();
		}

		public void Load(ILoadStoreParameter param) { loaded = true; }
		public bool IsKeyEntry(string alias) => Loaded().ContainsKey(alias);
		public IKey GetKey(string alias, char[] password) => Loaded().TryGetValue(alias, out var key) ? key : null;
		public void DeleteEntry(string alias) { Loaded().TryRemove(alias, out _); Save(); }

		ConcurrentDictionary<string, IKey> Loaded() => loaded ? AndroidKeyStore : throw new KeyStoreException("Uninitialized keystore");

		public interface ILoadStoreParameter : IJavaObject
		{
		}
	}
}

namespace Java.Security.Spec
{
	public interface IAlgorithmParameterSpec : IJavaObject
	{
	}
}

namespace Javax.Crypto
{
	public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

	public interface ISecretKey : IKey
	{
	}

	sealed class SecretKey : Java.Lang.Object, ISecretKey
	{
		public SecretKey(byte[] encoded) { Encoded = encoded; }
		public string Algorithm => "AES";
		public byte[] Encoded { get; }
	}

	public class KeyGenerator : Java.Lang.Object
	{
		Android.Security.Keystore.KeyGenParameterSpec spec;

		KeyGenerator() { }

		public static KeyGenerator GetInstance(string algorithm, string provider)
		{
			if (algorithm != "AES" || provider != "AndroidKeyStore")
				throw new NoSuchAlgorithmException(algorithm + " KeyGenerator not available from " + provider);
			return new KeyGenerator();
		}

		public void Init(IAlgorithmParameterSpec @params) { spec = (Android.Security.Keystore.KeyGenParameterSpec)@params; }

		// Makes a 256-bit AES key and keeps it in the key store under the spec's alias.
		public ISecretKey GenerateKey()
		{
			var key = new SecretKey(RandomNumberGenerator.GetBytes(32));
			KeyStore.AndroidKeyStore[spec.KeystoreAlias] = key;
			KeyStore.Save();
			return key;
		}
	}

	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException(string message) : base(message) { }
	}

	public class Cipher : Java.Lang.Object
	{
		CipherMode mode;
		byte[] key;
		byte[] iv;

		Cipher() { }

		public static Cipher GetInstance(string transformation)
		{
			// Only this exact transformation is accepted; Android's providers also take other AES
			// modes and paddings.
			if (transformation != "AES/CBC/PKCS7Padding")
				throw new NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);
			return new Cipher();
		}

		// Encryption without an IV gets a fresh random one, as Android's provider gives.
		public void Init(CipherMode opmode, IKey key, IAlgorithmParameterSpec @params)
		{
			if (!(key is SecretKey secretKey))
				throw new InvalidKeyException("No AES key");
			var ivSpec = @params as Spec.IvParameterSpec;
			if (ivSpec == null && opmode == CipherMode.DecryptMode)
				throw new InvalidKeyException("IV required when decrypting");
			mode = opmode;
			this.key = secretKey.Encoded;
			// An IV given for encryption is used as it is; Android's key store refuses one unless
			// randomized encryption was turned off.
			iv = ivSpec?.GetIV() ?? RandomNumberGenerator.GetBytes(16);
		}

		public byte[] GetIV() => (byte[])iv?.Clone();

		public byte[] DoFinal(byte[] input)
		{
			using var aes = Aes.Create();
			aes.Key = key;
			try
			{
				return mode == CipherMode.EncryptMode ? aes.EncryptCbc(input, iv, PaddingMode.PKCS7) : aes.DecryptCbc(input, iv, PaddingMode.PKCS7);
			}
			catch (CryptographicException ex)
			{
				// Every failure becomes BadPaddingException, including input whose length is not a
				// multiple of the block; Android throws IllegalBlockSizeException for a wrong
				// length.
				throw new BadPaddingException(ex.Message);
			}
		}
	}

	public class BadPaddingException : GeneralSecurityException
	{
		public BadPaddingException(string message) : base(message) { }
	}
}

namespace Javax.Crypto.Spec
{
	public class IvParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
	{
		readonly byte[] iv;
		public IvParameterSpec(byte[] iv) { this.iv = (byte[])iv.Clone(); }
		public byte[] GetIV() => (byte[])iv.Clone();
	}
}
