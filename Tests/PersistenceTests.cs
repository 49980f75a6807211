/*
 * Exercises the persistence layer end to end: DeepSaver regions are created by name, given typed
 * keys, then saved to and loaded from, while separate Region instances over the same files check
 * what actually reached disk. Plain regions are stored under their own name in the persistent data
 * folder, and crypted ones under the MD5 hash of their name with encrypted bytes. A junk file
 * makes Load return false and raise RegionCorrupted, and type, key or name mistakes throw
 * InvalidStoringModelSettingsException. The byte and string XOR crypters, the MD5 helper and the
 * binary serializer with file storage are each checked as round trips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ObreMex.Persistence;
using UnityEngine;
using Xunit;

// Job 23: DeepSaver regions and crypted regions, corruption events; binary storage and encryption utilities.
public class PersistenceTests
{
	/// <summary>
	/// Region files sit directly under Application.persistentDataPath; the crypted test passes the
	/// hashed name instead of the plain one.
	/// </summary>
	static string RegionPath(string region) => Path.Combine(Application.persistentDataPath, region);

	[Fact]
	public void RegionIsWrittenToDiskAndReadBackAfterTheCacheIsDropped()
	{
		DeepSaver.CreateRegion("t_plain");
		DeepSaver.AddKey<int>("coins", "t_plain");
		DeepSaver.AddKey<List<string>>("names", "t_plain");
		Assert.True(DeepSaver.Save<int>(1250, "coins", "t_plain"));
		Assert.True(DeepSaver.Save<List<string>>(new List<string> { "a", "b" }, "names", "t_plain"));
		// The file exists as soon as Save returns true, so a save writes through to disk and does
		// not just update memory.
		Assert.True(File.Exists(RegionPath("t_plain")));

		// a fresh region over the same file sees what the first one wrote
		var region = new Region("t_plain", true);
		// Only the key to read back is declared here; InitializeData then fills the region from
		// the file, so 1250 must come from disk and not from DeepSaver's own copy.
		region.CreateKey<int>("coins");
		region.InitializeData();
		Assert.Equal(1250, region.GetValue("coins"));

		Assert.True(DeepSaver.Load(out List<string> names, "names", "t_plain"));
		Assert.Equal(new[] { "a", "b" }, names);
	}

	[Fact]
	public void CryptedRegionHidesItsNameAndBytesAndReadsBack()
	{
		DeepSaver.CreateCryptedRegion("t_crypt", "pwd");
		DeepSaver.AddKey<string>("secret", "t_crypt");
		Assert.True(DeepSaver.Save<string>("plain-text-value", "secret", "t_crypt"));
		// The plain name never appears on disk; the data lives under the MD5 hex of the region
		// name.
		Assert.False(File.Exists(RegionPath("t_crypt")));
		var file = RegionPath(Md5Checksum.GetHashString("t_crypt"));
		var bytes = File.ReadAllBytes(file);
		// The raw bytes, read as UTF-8, must not contain the saved text, which shows the content
		// is stored encrypted.
		Assert.DoesNotContain("plain-text-value", Encoding.UTF8.GetString(bytes));

		// The same name and password as at creation; InitializeData has to find the hashed file
		// and decrypt it.
		var region = new Region("t_crypt", "pwd", true);
		region.CreateKey<string>("secret");
		region.InitializeData();
		Assert.Equal("plain-text-value", region.GetValue("secret"));
	}

	[Fact]
	public void CorruptedRegionFileRaisesRegionCorruptedAndLoadFails()
	{
		DeepSaver.CreateRegion("t_corrupt");
		DeepSaver.AddKey<int>("k", "t_corrupt");
		// The file is overwritten after the key is added, so the next Load finds five bytes it
		// cannot parse.
		File.WriteAllBytes(RegionPath("t_corrupt"), new byte[] { 1, 2, 3, 4, 5 });
		string corrupted = null;
		Action<RegionCorruptedErrorEventArgs> handler = e => corrupted = e.RegionName;
		DeepSaver.RegionCorrupted += handler;
		// The handler is removed in finally so that a failing assert cannot leave it attached to
		// the static event for later tests.
		try
		{
			Assert.False(DeepSaver.Load(out int _, "k", "t_corrupt"));
		}
		finally
		{
			DeepSaver.RegionCorrupted -= handler;
		}
		// This is checked after Load returns, so the event must be raised during the failed load
		// itself.
		Assert.Equal("t_corrupt", corrupted);
	}

	[Fact]
	public void WrongTypeUnknownKeyAndBadNamesAreRefused()
	{
		DeepSaver.CreateRegion("t_rules");
		DeepSaver.AddKey<int>("k", "t_rules");
		Assert.Throws<InvalidStoringModelSettingsException>(() => DeepSaver.Save<string>("x", "k", "t_rules"));
		Assert.Throws<InvalidStoringModelSettingsException>(() => DeepSaver.Save<int>(1, "missing", "t_rules"));
		// Region names are matched by case: "T_RULES" is not the region created as "t_rules".
		Assert.Throws<InvalidStoringModelSettingsException>(() => DeepSaver.AddKey<int>("k", "T_RULES"));
		Assert.Throws<InvalidStoringModelSettingsException>(() => DeepSaver.CreateRegion("bad name!"));
		Assert.Throws<InvalidStoringModelSettingsException>(() => DeepSaver.AddKey<int>("k", "no_region"));
		// None of the refused calls stored a value, so Load reports false for the never-saved key
		// instead of throwing.
		Assert.False(DeepSaver.Load(out int _, "k", "t_rules"));
	}

	[Fact]
	public void EncryptionAndStorageUtilitiesRoundTrip()
	{
		var data = new byte[] { 0, 1, 2, 250, 255 };
		var crypted = ObreMex.Utils.Encryption.BinaryXorCrypter.Encrypt(data, "key");
		// The ciphertext only has to differ; Decrypt with the same key must restore every byte,
		// including 0 and 255.
		Assert.NotEqual(data, crypted);
		Assert.Equal(data, ObreMex.Utils.Encryption.BinaryXorCrypter.Decrypt(crypted, "key"));
		Assert.Equal("hello", ObreMex.Utils.Encryption.StringXorCrypter.Decrypt(
			ObreMex.Utils.Encryption.StringXorCrypter.Encrypt("hello", "k1"), "k1"));
		// This fixes the digest format as lowercase hex, the form used to name crypted region
		// files.
		Assert.Equal("5d41402abc4b2a76b9719d911017c592", ObreMex.Utils.Encryption.Md5Checksum.GetHashString("hello"));

		var file = Path.Combine(Application.persistentDataPath, "t_storage.bin");
		var payload = ObreMex.Utils.Storage.BinarySerializer.Serialize(new Dictionary<string, int> { { "a", 3 } });
		ObreMex.Utils.Storage.BinaryFileStorator.ByteArrayToFile(file, payload);
		var back = ObreMex.Utils.Storage.BinarySerializer.Deserialize<Dictionary<string, int>>(
			ObreMex.Utils.Storage.BinaryFileStorator.GetBytesFromFile(file));
		Assert.Equal(3, back["a"]);
	}
}
