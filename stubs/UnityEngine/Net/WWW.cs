// Stand-in for the Unity engine: WWW, a real HTTP request (GET, or POST when there is a body) to the address given, or
// the read of a local file for a file:// address, as the engine's; a coroutine yielding on it waits until it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient();

		readonly object gate = new object();
		bool done;
		string failure;
		byte[] body;
		Dictionary<string, string> headersReceived = new Dictionary<string, string>();
		Texture2D downloadedTexture;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				Task.Run(() => Read(new Uri(url).LocalPath));
				return;
			}
			HttpRequestMessage request;
			try
			{
				request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			}
			catch (Exception e)
			{
				Finish(null, null, e.Message);
				return;
			}
			if (postData != null) request.Content = new ByteArrayContent(postData);
			if (headers != null)
				foreach (KeyValuePair<string, string> h in headers)
					if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
			Task.Run(() => Send(request));
		}

		async Task Send(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
				{
					byte[] data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					Dictionary<string, string> received = new Dictionary<string, string>();
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers) received[h.Key] = string.Join(", ", h.Value);
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers) received[h.Key] = string.Join(", ", h.Value);
					string error = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
					Finish(data, received, error);
				}
			}
			catch (Exception e)
			{
				Finish(null, null, e.InnerException != null ? e.InnerException.Message : e.Message);
			}
		}

		void Read(string file)
		{
			try
			{
				Finish(System.IO.File.ReadAllBytes(file), null, null);
			}
			catch (Exception e)
			{
				Finish(null, null, e.Message);
			}
		}

		void Finish(byte[] data, Dictionary<string, string> received, string error)
		{
			lock (gate)
			{
				body = data ?? new byte[0];
				if (received != null) headersReceived = received;
				failure = error;
				done = true;
			}
		}

		public bool isDone { get { lock (gate) return done; } }

		public override bool keepWaiting { get { return !isDone; } }

		public float progress { get { return isDone ? 1f : 0f; } }

		public int bytesDownloaded { get { lock (gate) return body == null ? 0 : body.Length; } }

		// null while running and after success; the HTTP status or the failure's message otherwise.
		public string error { get { lock (gate) return failure; } }

		public byte[] bytes { get { lock (gate) return body ?? new byte[0]; } }

		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		public Dictionary<string, string> responseHeaders { get { lock (gate) return headersReceived; } }

		// The body read as an image (a PNG that LoadImage understands); an 8x8 blank texture when it is not one.
		public Texture2D texture
		{
			get
			{
				if (downloadedTexture == null && isDone)
				{
					downloadedTexture = new Texture2D(8, 8);
					downloadedTexture.LoadImage(bytes);
				}
				return downloadedTexture;
			}
		}

		public void Dispose() { }
	}
}
