// Stand-in for AWS SDK for Unity (DynamoDB): the tables every client and context share, in place of the service,
// kept in files in the folder AWS_TABLES_PATH names (default: "AwsTables" beside the game's data folder), one file
// an item (folder/table/hash key.json), so a second run, or another user's run, reads what the first wrote.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Amazon.DynamoDBv2.Model;

namespace Amazon.DynamoDBv2
{
	public static class LocalTableStore
	{
		private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
		{
			DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
			ReadCommentHandling = JsonCommentHandling.Skip
		};

		private static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("AWS_TABLES_PATH");
				if (string.IsNullOrEmpty(folder))
					folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(UnityEngine.Application.persistentDataPath).TrimEnd(Path.DirectorySeparatorChar)), "AwsTables");
				return folder;
			}
		}

		internal static void Put(string tableName, AttributeValue hashKey, Dictionary<string, AttributeValue> item)
		{
			string file = FileOf(tableName, hashKey);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "// DynamoDB stand-in (stubs/Plugins/AWSSDK): the item of table " + tableName + " under hash key " + KeyOf(hashKey) + "\n"
				+ JsonSerializer.Serialize(item, Options));
		}

		/// <summary>A copy of the item stored under the hash key, or null when there is none.</summary>
		internal static Dictionary<string, AttributeValue> Get(string tableName, AttributeValue hashKey)
		{
			string file = FileOf(tableName, hashKey);
			return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, AttributeValue>>(File.ReadAllText(file), Options) : null;
		}

		private static string FileOf(string tableName, AttributeValue hashKey)
		{
			return Path.Combine(Folder, Uri.EscapeDataString(tableName), Uri.EscapeDataString(KeyOf(hashKey)) + ".json");
		}

		private static string KeyOf(AttributeValue hashKey)
		{
			return hashKey.S ?? hashKey.N;
		}
	}
}
