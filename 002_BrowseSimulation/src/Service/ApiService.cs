/*
 * Sends requests to the API server and turns each reply or failure into an ApiResult. Each call
 * wraps a typed request in an ApiRequest tagged with a RequestTypeEnum, serializes it to JSON,
 * encrypts the text with Cryptography, and posts the UTF-8 bytes to AppRuntime.ApiServerUrl
 * through the project's WebClient. The reply is deserialized straight into an ApiResult without
 * passing through Cryptography. Exceptions are logged and folded into the result, and CheckStatus
 * adds rules that decide when a failed call still counts as success.
 */
using BrowseSimulation.Config;
using BrowseSimulation.Entity;
using BrowseSimulation.Utils;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Text;
namespace BrowseSimulation.Service
{
    public class ApiService
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ApiResult Login(ClientLoginRequest request)
        {
            ApiResult ret = new ApiResult();
            using (var c = new BrowseSimulation.Utils.WebClient(System.TimeSpan.FromMinutes(2)))
            {
                try
                {
                    // With this flag set, PostBytes rethrows instead of returning null, so
                    // failures reach the catch below.
                    c.ThrowIfHasException = true;
                    Cryptography cry = new Cryptography();
                    ApiRequest postRequest = new ApiRequest();
                    postRequest.RequestType = RequestTypeEnum.Login;
                    postRequest.RequestData = request;
                    var data = Encoding.UTF8.GetBytes(cry.Encrypt(JsonConvert.SerializeObject(postRequest)));
                    ret = JsonConvert.DeserializeObject<ApiResult>(c.PostBytes(AppRuntime.ApiServerUrl, data));
                }
                catch (Exception ex)
                {
                    // ret is still the fresh ApiResult here, so only Message changes and the other
                    // fields keep their defaults.
                    ret.Message = ex.Message;
                    Logger.Log(ex);
                }
                return ret;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ApiResult CheckStatus()
        {
            // The identity sent is whatever AppRuntime holds at the moment of the call.
            CheckStatusRequest request = new CheckStatusRequest();
            request.ClientId = AppRuntime.ClientId;
            request.Username = AppRuntime.Username;
            ApiResult ret = new ApiResult();
            using (var c = new BrowseSimulation.Utils.WebClient(System.TimeSpan.FromMinutes(2)))
            {
                try
                {
                    c.ThrowIfHasException = true;
                    Cryptography cry = new Cryptography();
                    ApiRequest postRequest = new ApiRequest();
                    postRequest.RequestType = RequestTypeEnum.CheckStatus;
                    postRequest.RequestData = request;
                    var data = Encoding.UTF8.GetBytes(cry.Encrypt(JsonConvert.SerializeObject(postRequest)));
                    ret = JsonConvert.DeserializeObject<ApiResult>(c.PostBytes(AppRuntime.ApiServerUrl, data));
                }
                catch (Exception ex)
                {
                    // c.Response is filled from the WebException's response by PostBytes. When the
                    // server answered with one of these error statuses (400, 404, 408, 500, 503,
                    // 504), the check is treated as passed rather than failed.
                    if (c.Response != null
                        && (c.Response.StatusCode == HttpStatusCode.ServiceUnavailable
                            || c.Response.StatusCode == HttpStatusCode.RequestTimeout
                            || c.Response.StatusCode == HttpStatusCode.NotFound
                            || c.Response.StatusCode == HttpStatusCode.InternalServerError
                            || c.Response.StatusCode == HttpStatusCode.GatewayTimeout
                            || c.Response.StatusCode == HttpStatusCode.BadRequest))
                    {
                        ret.Success = true;
                    }
                    else if (ex is WebException)
                    {
                        // No usable status but a WebException means the request never got a proper
                        // HTTP answer, so it is flagged as a network error.
                        ret.HasNetworkError = true;
                    }
                    ret.Message = ex.Message;
                    Logger.Log(ex);
                }
                // A fixed outside page is probed to separate a local outage from a server fault:
                // if that page is unreachable the failure is local and the check counts as passed,
                // and if it answers, Success is false. GetResponse rethrows here because
                // ThrowIfHasException is set, and it catches only WebException, so other exception
                // types leave this method.
                if (ret.HasNetworkError)
                {
                    try
                    {
                        c.GetResponse("http://www.baidu.com/");
                        ret.Success = false;
                    }
                    catch (WebException)
                    {
                        ret.Success = true;
                    }
                }
                return ret;
            }

        }
    }
}
