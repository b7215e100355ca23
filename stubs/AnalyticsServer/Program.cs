// Stand-in for the game's analytics and stats server, for local runs only; it is not the real server.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;

public static class Program
{
	static string dataDir;
	static HashSet<string> ids = new HashSet<string>(StringComparer.Ordinal);
	// Latest value per "id TAB category" (both escaped), in the order first seen.
	static Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.Ordinal);

	public static int Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
		dataDir = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("ANALYTICS_DATA");
		if (string.IsNullOrEmpty(dataDir))
			dataDir = "analytics-data";
		Directory.CreateDirectory(dataDir);
		Load();

		HttpListener listener = new HttpListener();
		// A wildcard prefix, so requests sent through http_proxy (Host: analytics.example) are answered too.
		listener.Prefixes.Add("http://+:" + port + "/");
		listener.Start();
		Action<PosixSignalContext> stop = ctx => { ctx.Cancel = true; listener.Stop(); };
		using PosixSignalRegistration sigInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, stop);
		using PosixSignalRegistration sigTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, stop);
		Console.WriteLine("listening on " + port + " (data in " + Path.GetFullPath(dataDir) + ")");
		Console.Out.Flush();

		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (Exception) { break; }
			try { Handle(context); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); Console.Out.Flush(); }
		}
		Console.WriteLine("stopped");
		return 0;
	}

	static void Load()
	{
		string idsFile = Path.Combine(dataDir, "ids.txt");
		if (File.Exists(idsFile))
			foreach (string line in File.ReadAllLines(idsFile))
				ids.Add(line);
		string valuesFile = Path.Combine(dataDir, "values.txt");
		if (File.Exists(valuesFile))
			foreach (string line in File.ReadAllLines(valuesFile))
			{
				int cut = line.LastIndexOf('\t');
				if (cut > 0)
					values[line.Substring(0, cut)] = line.Substring(cut + 1);
			}
	}

	static void Handle(HttpListenerContext context)
	{
		string path = context.Request.Url.AbsolutePath;
		string body;
		using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			body = reader.ReadToEnd();
		NameValueCollection form = HttpUtility.ParseQueryString(body);
		string id = form["IdGame"] ?? form["id"] ?? string.Empty;
		int status = 200;
		string reply;

		if (path == "/SerwerPeople/Analytics/register.php")
		{
			if (ids.Contains(id))
				reply = "A IdGame with this name already exists, please choose another one!";
			else
			{
				ids.Add(id);
				File.AppendAllText(Path.Combine(dataDir, "ids.txt"), id + "\n");
				reply = "IdGame has been created!";
			}
		}
		else if (path == "/SerwerPeople/Analytics/login.php")
			reply = ids.Contains(id) ? "login-SUCCESS" : "login-FAILED";
		else if (path == "/SerwerPeople/Analytics/SetToBase.php")
		{
			string category = form["kategoria"] ?? string.Empty;
			values[Esc(id) + "\t" + Esc(category)] = Esc(form["wartoscZmiennej"] ?? string.Empty);
			StringBuilder all = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values)
				all.Append(pair.Key).Append('\t').Append(pair.Value).Append('\n');
			File.WriteAllText(Path.Combine(dataDir, "values.txt"), all.ToString());
			reply = "SetToBase-SUCCESS " + category;
		}
		else if (path == "/statyTT/log.php")
		{
			string line = DateTime.UtcNow.ToString("o");
			foreach (string field in new string[] { "language", "version", "texturelow", "system", "id" })
				line += "\t" + field + "=" + Esc(form[field] ?? string.Empty);
			File.AppendAllText(Path.Combine(dataDir, "stats.txt"), line + "\n");
			reply = "log-SUCCESS";
		}
		else
		{
			status = 404;
			reply = "Not Found";
		}

		byte[] bytes = Encoding.UTF8.GetBytes(reply);
		context.Response.StatusCode = status;
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
		Console.WriteLine(context.Request.HttpMethod + " " + path + " id=[" + id + "] -> " + status + " " + reply);
		Console.Out.Flush();
	}

	// Values and stats fields are escaped so tabs and line breaks in them cannot break the file's lines.
	static string Esc(string text)
	{
		return Uri.EscapeDataString(text);
	}
}
