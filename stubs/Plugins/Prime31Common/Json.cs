// Stand-in for Prime31 (shared plug-in types): JSON decoding into a typed object (System.Text.Json underneath).
using System.Text.Json;

namespace Prime31
{
	public static class Json
	{
		private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Decodes json into T; rootElement, when given, names the field to decode instead of the whole
		/// text. Text that does not parse gives default(T).
		/// </summary>
		public static T decode<T>(string json, string rootElement)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
				{
					JsonElement element = doc.RootElement;
					if (rootElement != null && !element.TryGetProperty(rootElement, out element))
					{
						return default(T);
					}
					return element.Deserialize<T>(Options);
				}
			}
			catch (JsonException)
			{
				return default(T);
			}
		}
	}
}
