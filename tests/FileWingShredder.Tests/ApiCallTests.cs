/*
 * Runs the start-up server call against a local HttpListener that answers one request with chosen
 * commands, then checks the posted form body and the log the call wrote.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using AbSettings;
using Xunit;

namespace FileWingShredder.Tests
{
    public class ApiCallTests
    {
        public ApiCallTests()
        {
            TestSetup.StartLikeApp();
        }

        /// <summary>
        /// Runs the start-up call against a listener on this machine that answers with the given
        /// commands; returns the request's body and what was logged.
        /// </summary>
        private static Tuple<string, string> CallWithReply(string commands)
        {
            // Port 0 lets the system pick a free port; the probe stops at once so HttpListener can
            // take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string address = "http://127.0.0.1:" + port + "/";
            G.LogFile = Path.GetTempFileName();
            C.S["ApiServer"] = address;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(address);
                listener.Start();
                // The reply needs one root element because Call parses it with XElement.Parse and
                // reads its child elements.
                Task<string> server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] reply = Encoding.UTF8.GetBytes("<Commands>" + commands + "</Commands>");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                    return body;
                });

                new ApplicationTemplateApiCall().Call();

                return Tuple.Create(server.Result, File.ReadAllText(G.LogFile));
            }
        }

        [Fact]
        public void TheCallCarriesStrangeKeyAndLogsOnlyAKeyWithAValue()
        {
            var withKey = CallWithReply("<ChangeApiKeyTo>new-key</ChangeApiKeyTo><UpdateAvailableAt>http://localhost/</UpdateAvailableAt>");
            var blankKey = CallWithReply("<ChangeApiKeyTo> </ChangeApiKeyTo>");

            // UploadValues encodes spaces as '+' where EscapeDataString gives %20, so a title 'A
            // B' is expected in the body as 'A+B'.
            Assert.Contains("strangeKey=" + Uri.EscapeDataString(C.S.ApplicationTitle).Replace("%20", "+"), withKey.Item1);
            Assert.Contains("Replacing key", withKey.Item2);
            // The base stub's handler would log 'Update available at', so this asserts that the
            // UpdateAvailableAt element does not reach it.
            Assert.DoesNotContain("Update", withKey.Item2);
            // A key of only a space must log nothing, not even a failure, so the fresh log file
            // stays empty.
            Assert.Equal("", blankKey.Item2);
        }
    }
}
