// Stand-in for the Unity engine: WWWForm, the fields and headers of a form POST (URL-encoded).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class WWWForm
	{
		readonly StringBuilder body = new StringBuilder();

		public Dictionary<string, string> headers { get; } = new Dictionary<string, string>
		{
			{ "Content-Type", "application/x-www-form-urlencoded" }
		};

		public void AddField(string fieldName, string value)
		{
			if (body.Length > 0) body.Append('&');
			body.Append(System.Uri.EscapeDataString(fieldName)).Append('=').Append(System.Uri.EscapeDataString(value ?? ""));
		}

		public byte[] data { get { return Encoding.UTF8.GetBytes(body.ToString()); } }
	}
}
