/*
 * Tests of ApiService against the sign-in server stand-in, and of WebClient against a local server
 * that answers any method.
 */
using BrowseSimulation.Config;
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using BrowseSimulation.Stubs;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using WebClient = BrowseSimulation.Utils.WebClient;

namespace BrowseSimulation.Tests
{
    public class ApiTests : IDisposable
    {
        private readonly ApiServer server;

        public ApiTests()
        {
            AppRuntime.ApiServerUrl = LocalUrl();
            server = new ApiServer(AppRuntime.ApiServerUrl);
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        internal static string LocalUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static ApiResult Login(Guid clientId, string password)
        {
            return new ApiService().Login(new ClientLoginRequest { ClientId = clientId, Username = "admin", Password = password });
        }

        [Fact]
        public void LoginChecksThePassword()
        {
            Assert.True(Login(Guid.NewGuid(), "admin").Success);
            var refused = Login(Guid.NewGuid(), "wrong");
            Assert.False(refused.Success);
            Assert.Equal("Wrong username or password.", refused.Message);
        }

        [Fact]
        public void CheckStatusKnowsWhichClientSignedIn()
        {
            AppRuntime.ClientId = Guid.NewGuid();
            AppRuntime.Username = "admin";
            Assert.True(Login(AppRuntime.ClientId, "admin").Success);
            Assert.True(new ApiService().CheckStatus().Success);

            AppRuntime.ClientId = Guid.NewGuid();
            var refused = new ApiService().CheckStatus();
            Assert.False(refused.Success);
            Assert.Equal("This client is not signed in as admin.", refused.Message);
        }

        [Fact]
        public void CheckStatusWithTheServerStoppedIsANetworkError()
        {
            server.Stop();
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
            File.Delete(log);
            var result = new ApiService().CheckStatus();
            Assert.True(result.HasNetworkError);
            Assert.NotEmpty(result.Message);
            Assert.Contains(result.Message, File.ReadAllText(log));
        }

        [Fact]
        public void WebClientSendsEachKindOfRequestAndKeepsCookies()
        {
            var listener = new HttpListener();
            string url = LocalUrl();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() => Echo(listener)) { IsBackground = true }.Start();
            string file = Path.GetTempFileName();
            try
            {
                using (var client = new WebClient(TimeSpan.FromSeconds(10)))
                {
                    Assert.Equal("1740 /a  cookie=", client.GetResponseString(url + "a"));
                    Assert.Equal("1740 /b  cookie=visit=1", client.GetResponseString(url + "b"));
                    Assert.Equal("1740 /c  cookie=visit=1", Encoding.UTF8.GetString(client.GetBytes(url + "c")));
                    client.DownloadFile(url + "large", file);
                    Assert.Equal(1 << 20, new FileInfo(file).Length);
                    client.SendRequestOnly(url + "e");
                    Assert.Equal("1820 /f x=1 cookie=visit=1", client.PostResponseString(url + "f", "x=1"));
                    Assert.Equal("1820 /g x=2 cookie=visit=1", client.PostBytes(url + "g", Encoding.UTF8.GetBytes("x=2")));
                    Assert.Equal("1820 /h x=3 cookie=visit=1", client.PostStream(url + "h", new MemoryStream(Encoding.UTF8.GetBytes("x=3"))));
                    client.PostAndDownload(url + "i", "x=4", file, Encoding.UTF8, null);
                    Assert.Equal("1820 /i x=4 cookie=visit=1", File.ReadAllText(file));
                    Assert.Equal(url + "j", client.GetRedirectedUrl(url + "redirect"));
                    Assert.Equal(HttpStatusCode.NotFound, client.GetResponseStatus(url + "missing"));
                    // Each answer must free its connection, or the third call waits for one.
                    for (int i = 0; i < 3; i++)
                        Assert.Equal(HttpStatusCode.OK, client.GetResponseStatus(url + "a"));
                    client.ContentType = "image/png";
                    for (int i = 0; i < 3; i++)
                        Assert.Null(client.Download(url + "a"));
                    Assert.Equal(HttpStatusCode.OK, client.GetResponseStatus(url + "a"));
                    // A post that gets no answer returns nothing, not the last call's answer.
                    string nobody = LocalUrl();
                    Assert.Null(client.PostResponseString(nobody, null));
                    Assert.Null(client.PostBytes(nobody, null));
                    Assert.Null(client.PostStream(nobody, null));
                }
            }
            finally
            {
                listener.Close();
                File.Delete(file);
            }
        }

        /// <summary>Answers every request with its method, path, body and cookies, and sets a cookie.</summary>
        private static void Echo(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                var request = context.Request;
                var response = context.Response;
                if (request.Url.AbsolutePath == "/redirect")
                {
                    response.Redirect("/j");
                }
                else if (request.Url.AbsolutePath == "/large")
                {
                    response.OutputStream.Write(new byte[1 << 20], 0, 1 << 20);
                    response.Close();
                    continue;
                }
                else if (request.Url.AbsolutePath == "/missing")
                {
                    response.StatusCode = 404;
                }
                response.Headers.Add("Set-Cookie", "visit=1; path=/");
                string body = new StreamReader(request.InputStream).ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes(request.HttpMethod + " " + request.Url.AbsolutePath + " " + body + " cookie=" + request.Headers["Cookie"]);
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
        }
    }
}
