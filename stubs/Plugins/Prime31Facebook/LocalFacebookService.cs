// Stand-in for Prime31 Facebook (the Facebook service): logs in the user that FB_USER names ("id:name"), whose
// friends are the ids FB_FRIENDS lists ("id1,id2") among those who have logged in to the app; keeps the users'
// profiles (with the silhouette pictures Graph gives a user who set none) and their game requests in files in the
// folder FB_DATA_PATH names (default: "Facebook" beside the game's data folder), so a friend reads on their own run
// what was sent to them. The session is kept on the
// device (a file in the game's data folder), as the SDK keeps its token. No FB_USER: nobody can log in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Prime31
{
	internal static class LocalFacebookService
	{
		internal const string NoSessionError = "No active Facebook session";

		private static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("FB_DATA_PATH");
				if (string.IsNullOrEmpty(folder))
					folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(UnityEngine.Application.persistentDataPath).TrimEnd(Path.DirectorySeparatorChar)), "Facebook");
				return folder;
			}
		}

		private static string SessionFile
		{
			get { return Path.Combine(UnityEngine.Application.persistentDataPath, "facebook_session"); }
		}

		/// <summary>The user FB_USER names: id and name (the id when no name is given), or null.</summary>
		private static string[] SettingUser()
		{
			string setting = Environment.GetEnvironmentVariable("FB_USER");
			if (string.IsNullOrWhiteSpace(setting))
				return null;
			string[] parts = setting.Split(new[] { ':' }, 2);
			return new[] { parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : parts[0].Trim() };
		}

		/// <summary>Opens a session for the user the setting names, with a new token; false when it names nobody.</summary>
		internal static bool LogIn(string[] permissions)
		{
			string[] user = SettingUser();
			if (user == null)
				return false;
			var profile = new JsonObject { ["id"] = user[0], ["name"] = user[1] };
			WriteFile(UserFile(user[0]), "the profile of a user who has logged in to the app", profile);
			File.WriteAllLines(SessionFile, new[] { user[0], Guid.NewGuid().ToString("N"), string.Join(",", permissions) });
			return true;
		}

		internal static void LogOut()
		{
			File.Delete(SessionFile);
		}

		/// <summary>The session's lines (user id, token, permissions) while it is the setting's user's, else null.</summary>
		private static string[] Session()
		{
			string[] user = SettingUser();
			if (user == null || !File.Exists(SessionFile))
				return null;
			string[] session = File.ReadAllLines(SessionFile);
			return session.Length == 3 && session[0] == user[0] ? session : null;
		}

		internal static bool IsSessionValid()
		{
			return Session() != null;
		}

		internal static string AccessToken()
		{
			string[] session = Session();
			return session != null ? session[1] : string.Empty;
		}

		internal static List<object> Permissions()
		{
			string[] session = Session();
			return session != null ? new List<object>(session[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) : new List<object>();
		}

		/// <summary>A Graph GET: "me" or a user id (the profile), "…/friends", "…/apprequests"; the answer's JSON or an error.</summary>
		internal static string Get(string path, out string error)
		{
			string me = LoggedId(out error);
			if (me == null)
				return null;
			string[] parts = path.Split('?')[0].Split('/');
			string id = parts[0] == "me" ? me : parts[0];
			Match width = Regex.Match(path, @"picture\.width\((\d+)\)");
			int pictureWidth = width.Success ? int.Parse(width.Groups[1].Value) : 50;
			if (parts.Length == 1 && (id == me || Friends(me).Contains(id)))
				return Profile(id, pictureWidth).ToJsonString();
			if (parts.Length == 2 && id == me && parts[1] == "friends")
				return List(Friends(me).ConvertAll(friend => (JsonNode)Profile(friend, pictureWidth)));
			if (parts.Length == 2 && id == me && parts[1] == "apprequests")
				return List(new List<JsonNode>(Requests(me).Values));
			error = "Unsupported get request: " + path;
			return null;
		}

		/// <summary>A Graph DELETE of one of the logged user's requests.</summary>
		internal static void Delete(string requestId, out string error)
		{
			string me = LoggedId(out error);
			if (me == null)
				return;
			string file = Path.Combine(Folder, "requests", Escape(me), Escape(requestId) + ".json");
			if (File.Exists(file))
				File.Delete(file);
			else
				error = "Unsupported delete request: " + requestId;
		}

		/// <summary>Keeps a game request from the logged user in each recipient's folder.</summary>
		internal static void Send(string data, string message, IEnumerable<string> recipients)
		{
			string me = LoggedId(out string error);
			if (me == null)
				return;
			foreach (string recipient in recipients)
			{
				string id = Guid.NewGuid().ToString("N") + "_" + recipient;
				var request = new JsonObject
				{
					["id"] = id, ["message"] = message, ["data"] = data, ["created_time"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss+0000"),
					["from"] = new JsonObject { ["id"] = me, ["name"] = Profile(me)["name"].GetValue<string>() }
				};
				WriteFile(Path.Combine(Folder, "requests", Escape(recipient), Escape(id) + ".json"), "a game request sent to user " + recipient, request);
			}
		}

		/// <summary>The friends the setting lists who have not logged in to the app yet: those an invite goes to.</summary>
		internal static List<string> FriendsOutsideTheApp()
		{
			return SettingFriends().FindAll(id => !File.Exists(UserFile(id)));
		}

		private static string LoggedId(out string error)
		{
			string[] session = Session();
			error = session == null ? NoSessionError : null;
			return session != null ? session[0] : null;
		}

		private static List<string> SettingFriends()
		{
			string setting = Environment.GetEnvironmentVariable("FB_FRIENDS") ?? string.Empty;
			var ids = new List<string>();
			foreach (string id in setting.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				if (id.Trim().Length > 0 && !ids.Contains(id.Trim()))
					ids.Add(id.Trim());
			return ids;
		}

		/// <summary>The friends that use the app: the setting's friends who have logged in, less the user.</summary>
		private static List<string> Friends(string me)
		{
			return SettingFriends().FindAll(id => id != me && File.Exists(UserFile(id)));
		}

		/// <summary>The user's kept profile as Graph gives it; no picture was ever set, so its picture is the silhouette.</summary>
		private static JsonObject Profile(string id, int pictureWidth = 50)
		{
			JsonObject profile = ReadFile(UserFile(id)).AsObject();
			string name = profile["name"].GetValue<string>();
			int space = name.IndexOf(' ');
			profile["first_name"] = space < 0 ? name : name.Substring(0, space);
			profile["last_name"] = space < 0 ? string.Empty : name.Substring(space + 1);
			profile["picture"] = new JsonObject { ["data"] = new JsonObject { ["is_silhouette"] = true, ["url"] = Silhouette(pictureWidth) } };
			return profile;
		}

		/// <summary>The address of the silhouette as wide as asked (Graph's default 50): a blank square picture kept with the profiles.</summary>
		private static string Silhouette(int width)
		{
			string file = Path.GetFullPath(Path.Combine(Folder, "pictures", "silhouette_" + width + ".png"));
			if (!File.Exists(file))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllBytes(file, new UnityEngine.Texture2D(width, width).EncodeToPNG());
			}
			return new Uri(file).AbsoluteUri;
		}

		private static SortedDictionary<string, JsonNode> Requests(string me)
		{
			var requests = new SortedDictionary<string, JsonNode>();
			string folder = Path.Combine(Folder, "requests", Escape(me));
			if (Directory.Exists(folder))
				foreach (string file in Directory.GetFiles(folder, "*.json"))
					requests[File.GetCreationTimeUtc(file).Ticks.ToString("D20") + file] = ReadFile(file);
			return requests;
		}

		private static string List(List<JsonNode> items)
		{
			return new JsonObject { ["data"] = new JsonArray(items.ToArray()) }.ToJsonString();
		}

		private static string UserFile(string id)
		{
			return Path.Combine(Folder, "users", Escape(id) + ".json");
		}

		private static string Escape(string name)
		{
			return Uri.EscapeDataString(name);
		}

		private static void WriteFile(string file, string about, JsonNode content)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "// Facebook stand-in (stubs/Plugins/Prime31Facebook): " + about + "\n" + content.ToJsonString());
		}

		private static JsonNode ReadFile(string file)
		{
			return JsonNode.Parse(File.ReadAllText(file), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
		}
	}
}
