/*
 * Stand-in for the sign-in API server that ApiService posts to, which is not here. Run it under
 * mono with the URL to listen on: mono BrowseSimulation.ApiServer.exe http://127.0.0.1:8090/
 * It takes every request whatever its method and headers, decrypts the body with the project's
 * Cryptography and answers an ApiResult as JSON. Login compares the password with the user's in
 * the User table, records the login and remembers which user the client signed in as; CheckStatus
 * succeeds when the client is signed in as the given user.
 */
using BrowseSimulation.Entity;
using BrowseSimulation.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace BrowseSimulation.Stubs
{
    public class ApiServer
    {
        private readonly HttpListener listener = new HttpListener();

        private readonly ConcurrentDictionary<Guid, string> signedIn = new ConcurrentDictionary<Guid, string>();

        private readonly Cryptography cryptography = new Cryptography();

        public ApiServer(string url)
        {
            listener.Prefixes.Add(url);
        }

        public static void Main(string[] args)
        {
            new ApiServer(args[0]).Start();
            Console.WriteLine("Listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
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

                ApiResult result;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    result = Answer(JObject.Parse(cryptography.Decrypt(body)), context.Request.RemoteEndPoint.Address.ToString());
                }
                catch (Exception ex)
                {
                    result = new ApiResult { Message = ex.Message };
                }

                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private ApiResult Answer(JObject request, string ip)
        {
            var result = new ApiResult { RequestType = request["RequestType"].ToObject<RequestTypeEnum>() };
            if (result.RequestType == RequestTypeEnum.Login)
            {
                var login = request["RequestData"].ToObject<ClientLoginRequest>();
                using (var context = new BSContext())
                {
                    User user = context.User.FirstOrDefault(d => d.Username == login.Username);
                    if (user == null || user.Password != cryptography.Encrypt(login.Password ?? string.Empty))
                    {
                        result.Message = "Wrong username or password.";
                        return result;
                    }

                    user.LoginOn = DateTime.Now;
                    user.LoginIP = ip;
                    context.SaveChanges();
                }
                signedIn[login.ClientId] = login.Username;
                result.Success = true;
            }
            else
            {
                var check = request["RequestData"].ToObject<CheckStatusRequest>();
                string username;
                result.Success = signedIn.TryGetValue(check.ClientId, out username) && username == check.Username;
                if (!result.Success)
                {
                    result.Message = "This client is not signed in as " + check.Username + ".";
                }
            }
            return result;
        }
    }
}
