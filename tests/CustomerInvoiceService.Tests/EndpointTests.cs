/*
 * Starts the host script as a child process on two free loopback ports, waits for its WSDL to
 * appear, then posts the sample SOAP request and expects a known invoice number in the answer.
 * FreePort lets the operating system pick each port. The finally block stops the host whether or
 * not an assertion fails, so no process is left holding the ports.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace CustomerInvoiceService.Tests
{
    /// <summary>
    /// The README's start command (host/start) serves the .svc behind nginx on loopback, and the
    /// README's example call answers with an invoice.
    /// </summary>
    public class EndpointTests
    {
        [Fact]
        public void ServesTheWsdlAndTheReadmeExample()
        {
            // The folder five levels above the test output folder is taken as the repository root
            // that holds host/start.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            var start = new ProcessStartInfo("bash", Path.Combine(root, "host", "start")) { UseShellExecute = false };
            // The HTTP port goes into both PORT and the URL below, and FASTCGI_PORT gets a second
            // free port of its own.
            int port = FreePort();
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FASTCGI_PORT"] = FreePort().ToString();
            string url = "http://127.0.0.1:" + port + "/CustomerInvoiceService.svc";
            using (Process host = Process.Start(start))
            using (var client = new WebClient())
            {
                try
                {
                    string wsdl = null;
                    // Polls every 500 ms for up to 120 seconds. A WebException is swallowed only
                    // while the deadline lies ahead and the host is still running. After that the
                    // filter fails, the exception escapes and the test fails.
                    for (DateTime deadline = DateTime.UtcNow.AddSeconds(120); wsdl == null; Thread.Sleep(500))
                    {
                        try
                        {
                            wsdl = client.DownloadString(url + "?wsdl");
                        }
                        catch (WebException) when (DateTime.UtcNow < deadline && !host.HasExited)
                        {
                        }
                    }
                    Assert.Contains("soapAction=\"getInvoices\"", wsdl);

                    client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                    client.Headers["SOAPAction"] = "\"getInvoices\"";
                    string answer = client.UploadString(url, File.ReadAllText("getInvoices.xml"));
                    Assert.Contains(">INV-500117</", answer);
                }
                finally
                {
                    // kill ends the host by process id with the default termination signal, and
                    // the wait makes sure it has exited before the test returns.
                    Process.Start("kill", host.Id.ToString()).WaitForExit();
                    host.WaitForExit();
                }
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
