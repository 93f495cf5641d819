/*
 * Stand-in for the two servers the program talks to and that can't be had here: the upload service
 * (SOAP "BickrAPI": UploadToHive, EmailFromHive) and the licence service (SOAP "LicServices"). One
 * HttpListener on 127.0.0.1; the port and the data folder come from the command line:
 *
 *     mono Servers.exe [port, default 8765] [data folder, default ./server-data]
 *
 * UploadToHive stores the uploaded bundle under <data>/hive/<uploader>/ and answers with the links
 * to it ("map link#folder link", and for a private map "#link message#revision"); GET on those links
 * serves the bundle or lists the folder (a private map only with ?message=<link message>).
 * EmailFromHive writes the mail (to the uploader and the others named) as an .eml file into <data>/mail
 * and answers "" (sent).
 * Each request is reported on the standard output: its method and path, and the body of a SOAP call.
 * The licence service always refuses: every call gets a SOAP fault, no licence is ever issued.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

class Program
{
	const string BickrNamespace = "BickrAPI";
	static string dataFolder;
	static int port;

	static void Main(string[] args)
	{
		port = args.Length > 0 ? int.Parse(args[0]) : 8765;
		dataFolder = Path.GetFullPath(args.Length > 1 ? args[1] : "server-data");
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("Serving BickrAPI, LicenceService and hive/ on http://127.0.0.1:" + port + "/, data in " + dataFolder);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			try
			{
				Handle(context);
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				Reply(context, 500, "text/plain", e.Message);
			}
		}
	}

	static void Handle(HttpListenerContext context)
	{
		string path = context.Request.Url.AbsolutePath.Trim('/');
		Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
		if (context.Request.HttpMethod == "GET" && path.StartsWith("hive/"))
		{
			ServeHive(context, path.Substring(5));
			return;
		}
		if (context.Request.HttpMethod != "POST")
		{
			Reply(context, 404, "text/plain", "Not found");
			return;
		}
		XElement body;
		using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			body = XDocument.Parse(reader.ReadToEnd()).Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
		Console.WriteLine(body.ToString(SaveOptions.DisableFormatting));
		if (path == "LicenceService")
			Fault(context, "The licence service refuses " + body.Name.LocalName + ": it issues no licences.");
		else if (path == "BickrAPI" && body.Name == XName.Get("UploadToHive", BickrNamespace))
			Answer(context, "UploadToHive", Upload(body));
		else if (path == "BickrAPI" && body.Name == XName.Get("EmailFromHive", BickrNamespace))
			Answer(context, "EmailFromHive", Mail(body));
		else
			Fault(context, "Unknown operation " + body.Name);
	}

	static string Field(XElement request, string name)
	{
		XElement field = request.Element(XName.Get(name, BickrNamespace));
		return field == null ? string.Empty : field.Value;
	}

	static string Safe(string name)
	{
		foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '#', '?', '/', ' ' }))
			name = name.Replace(c, '_');
		return name == string.Empty ? "anonymous" : name;
	}

	static string Upload(XElement request)
	{
		string folder = Safe(Field(request, "uploadedBy"));
		string directory = Path.Combine(dataFolder, "hive", folder);
		Directory.CreateDirectory(directory);
		string name = Path.GetFileNameWithoutExtension(Safe(Field(request, "fileName")));
		int revision = Directory.GetFiles(directory, name + ".*.zip").Length + 1;
		string file = name + "." + revision + ".zip";
		File.WriteAllBytes(Path.Combine(directory, file), Convert.FromBase64String(Field(request, "base64Data")));
		string folderLink = "http://127.0.0.1:" + port + "/hive/" + folder + "/";
		string mapLink = folderLink + file;
		if (Field(request, "isPrivate") != "true")
			return mapLink + "#" + folderLink;
		string message = Field(request, "password");
		if (message == string.Empty)
			message = Guid.NewGuid().ToString("N").Substring(0, 8);
		File.WriteAllText(Path.Combine(directory, file + ".message"), message);
		return mapLink + "#" + folderLink + "#" + message + "#" + revision;
	}

	static string Mail(XElement request)
	{
		// The uploader and the others the mail is for.
		string to = string.Join(", ", (Field(request, "emailAddress") + " " + Field(request, "recipients"))
			.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
		if (to == string.Empty)
			return "No recipient.";
		string from = Field(request, "senderName") != string.Empty ? Field(request, "senderName") : Field(request, "uploadedBy");
		StringBuilder mail = new StringBuilder();
		mail.Append("From: ").Append(from).Append(" (by the map server)\r\n");
		mail.Append("To: ").Append(to).Append("\r\n");
		mail.Append("Subject: A map was shared with you: ").Append(Field(request, "uploadedBy")).Append("\r\n\r\n");
		mail.Append("Map: ").Append(Field(request, "link")).Append("\r\n");
		mail.Append("Folder: ").Append(Field(request, "hiveLink")).Append("\r\n");
		if (Field(request, "linkMessage") != string.Empty)
			mail.Append("Link message: ").Append(Field(request, "linkMessage")).Append("\r\n");
		if (Field(request, "message") != string.Empty)
			mail.Append("\r\n").Append(Field(request, "message")).Append("\r\n");
		string directory = Path.Combine(dataFolder, "mail");
		Directory.CreateDirectory(directory);
		File.WriteAllText(Path.Combine(directory, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml"), mail.ToString());
		return string.Empty;
	}

	static void ServeHive(HttpListenerContext context, string relative)
	{
		string path = Path.Combine(dataFolder, "hive", relative.Replace('/', Path.DirectorySeparatorChar));
		if (relative.Contains("..") || (!File.Exists(path) && !Directory.Exists(path)))
		{
			Reply(context, 404, "text/plain", "Not found");
			return;
		}
		if (Directory.Exists(path))
		{
			StringBuilder list = new StringBuilder("<html><body><h3>" + SecurityElement.Escape(relative) + "</h3><ul>");
			foreach (string file in Directory.GetFiles(path, "*.zip"))
				if (!File.Exists(file + ".message"))
					list.Append("<li><a href=\"").Append(Path.GetFileName(file)).Append("\">").Append(Path.GetFileName(file)).Append("</a></li>");
			Reply(context, 200, "text/html", list.Append("</ul></body></html>").ToString());
			return;
		}
		if (File.Exists(path + ".message") && context.Request.QueryString["message"] != File.ReadAllText(path + ".message"))
		{
			Reply(context, 403, "text/plain", "This map is private: add ?message=<link message> to the link.");
			return;
		}
		byte[] data = File.ReadAllBytes(path);
		context.Response.ContentType = "application/zip";
		context.Response.OutputStream.Write(data, 0, data.Length);
		context.Response.Close();
	}

	static void Answer(HttpListenerContext context, string operation, string result)
	{
		Reply(context, 200, "text/xml; charset=utf-8", Envelope("<" + operation + "Response xmlns=\"" + BickrNamespace + "\"><"
			+ operation + "Result>" + SecurityElement.Escape(result) + "</" + operation + "Result></" + operation + "Response>"));
	}

	static void Fault(HttpListenerContext context, string reason)
	{
		Reply(context, 500, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
			+ SecurityElement.Escape(reason) + "</faultstring></soap:Fault>"));
	}

	static string Envelope(string body)
	{
		return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
			+ body + "</soap:Body></soap:Envelope>";
	}

	static void Reply(HttpListenerContext context, int status, string type, string text)
	{
		byte[] data = Encoding.UTF8.GetBytes(text);
		context.Response.StatusCode = status;
		context.Response.ContentType = type;
		context.Response.OutputStream.Write(data, 0, data.Length);
		context.Response.Close();
	}
}
