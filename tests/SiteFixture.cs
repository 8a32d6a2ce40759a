/*
 * Runs the Python site server from the stubs folder for the whole "site" test collection, routes
 * all WebRequest traffic through it as a proxy, and kills it on disposal. The server is started
 * and confirmed to be accepting connections before the proxy is set. ClosingMessageBoxes lets
 * tests run code that shows modal boxes without blocking.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LOTO_WinChecker.Tests
{
    /// <summary>
    /// Starts the stand-in website from stubs/ on a free port and makes it every WebRequest's proxy.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        readonly Process server;

        public SiteFixture()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries folder until it finds the server script; if no
            // folder has it, dir.Parent becomes null and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "site_server.py")))
            {
                dir = dir.Parent;
            }
            // Binding to port 0 lets the operating system pick a free port, and the listener is
            // stopped so that the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Process.Start(new ProcessStartInfo("python3", "stubs/site_server.py " + port)
            {
                WorkingDirectory = dir.FullName,
                UseShellExecute = false,
            });
            // Retries the connection every 100 ms; after 100 failed tries the filter no longer
            // matches, and the SocketException fails the fixture.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>
        /// Runs action, closing each message box that it shows, and returns their texts in order.
        /// </summary>
        public static List<string> ClosingMessageBoxes(Action action)
        {
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Reads the non-public msgbox_text field of each modal form by reflection
                        // to capture its text.
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                // The timer ticks through this thread's message loop, which a modal box keeps
                // running, so it can close boxes while action is still blocked.
                action();
            }
            return texts;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }
}
