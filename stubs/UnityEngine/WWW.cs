// Stand-in for Unity's WWW: a real HTTP form post with HttpClient (which honours http_proxy), finished
// when a coroutine yields it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task task;
		public string text { get; private set; } = "";
		public string error { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }

		public WWW(string url, WWWForm form)
		{
			task = Post(url, form);
		}

		async Task Post(string url, WWWForm form)
		{
			try
			{
				using HttpResponseMessage r = await http.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
				text = await r.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			// The texts Unity's own transport gives for these failures.
			catch (HttpRequestException e) when (e.InnerException is SocketException s && s.SocketErrorCode == SocketError.ConnectionRefused) { error = "couldn't connect to host"; }
			catch (HttpRequestException e) when (e.InnerException is SocketException s && (s.SocketErrorCode == SocketError.HostNotFound || s.SocketErrorCode == SocketError.TryAgain)) { error = "Could not resolve host"; }
			catch (TaskCanceledException) { error = "Timeout was reached"; }
			catch (Exception e) { error = e.Message; }
		}

		/// <summary>
		/// Blocks the calling thread until the post ends; Player.Step calls it, so the whole frame
		/// waits, whereas Unity keeps running frames while a yielded WWW is pending.
		/// </summary>
		internal void Wait() { task.Wait(); }
	}
}
