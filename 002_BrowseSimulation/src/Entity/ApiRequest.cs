/*
 * Request message carrying an untyped RequestData payload plus the base timestamp and request
 * type.
 */
using Newtonsoft.Json.Linq;
using System;

namespace BrowseSimulation.Entity
{
    public class ApiRequest : ApiEntityBase
    {
        public ApiRequest()
        {
            CreatedOn = DateTime.Now;
        }

        public object RequestData { get; set; }
    }
}
