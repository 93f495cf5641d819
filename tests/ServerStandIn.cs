using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace Ixrorio.Tests
{
	/// <summary>
	/// The server stand-in of stubs/Servers (upload and licence services), started on a free local port,
	/// with the program's settings pointing at it; it keeps the requests it was sent.
	/// </summary>
	sealed class ServerStandIn : IDisposable
	{
		readonly Process process;
		readonly List<string> requests = new List<string>();
		public readonly string Url, Data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ServerStandIn()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			process = Process.Start(new ProcessStartInfo("mono", "Servers.exe " + port + " " + Data)
				{ UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
			process.OutputDataReceived += (sender, e) => { lock (requests) requests.Add(e.Data); };
			process.BeginOutputReadLine();
			Setting(typeof(Ixrorio.AppAndViews.Services).Assembly, "Ixrorio.AppAndViews.Interfaces.Properties.Settings", "IApp_Bickr_BickrAPI", Url + "BickrAPI");
			Setting(typeof(Ixrorio.Licensing.IxrorioLicenseManager).Assembly, "Ixrorio.Licensing.Properties.Settings", "ActivationServerUrl", Url + "LicenceService");
			for (int i = 0; i < 100 && !Listening(port); i++)
				Thread.Sleep(100);
		}

		/// <summary>Sets a setting of the program, as its configuration file would.</summary>
		public static void Setting(Assembly assembly, string settingsClass, string name, string value)
		{
			ApplicationSettingsBase settings = (ApplicationSettingsBase)assembly.GetType(settingsClass).GetProperty("Default").GetValue(null);
			settings[name] = value;
		}

		static bool Listening(int port)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>How many times the request (method and path) was sent.</summary>
		public int Received(string request)
		{
			lock (requests)
				return requests.Count(r => r == request);
		}

		/// <summary>The body of the last call of the operation, as the stand-in received it.</summary>
		public XElement Sent(string operation)
		{
			for (int i = 0; i < 50; i++, Thread.Sleep(100))
				lock (requests)
				{
					XElement body = requests.Where(r => r != null && r.StartsWith("<")).Select(XElement.Parse).LastOrDefault(e => e.Name.LocalName == operation);
					if (body != null)
						return body;
				}
			return null;
		}

		public void Dispose()
		{
			process.Kill();
		}
	}
}
