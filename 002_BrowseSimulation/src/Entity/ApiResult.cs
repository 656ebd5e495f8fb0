/*
 * Result message reporting success, a text message and whether a network error occurred.
 */
using Newtonsoft.Json.Linq;

namespace BrowseSimulation.Entity
{
    public class ApiResult : ApiEntityBase
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public bool HasNetworkError { get; set; }
    }
}
