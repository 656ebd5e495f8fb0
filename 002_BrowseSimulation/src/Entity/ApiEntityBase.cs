/*
 * Common base for API request and result messages, stamping each with its local creation time and
 * a request type.
 */
using Newtonsoft.Json.Linq;
using System;

namespace BrowseSimulation.Entity
{
    public class ApiEntityBase
    {
        public ApiEntityBase()
        {
            CreatedOn = DateTime.Now;

        }

        public DateTime CreatedOn { get; set; }

        public RequestTypeEnum RequestType { get; set; }
    }
}
