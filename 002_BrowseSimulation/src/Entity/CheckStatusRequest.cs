/*
 * Status-check request for one client that stamps its own creation time and request type when
 * constructed.
 */
using System;

namespace BrowseSimulation.Entity
{
    public class CheckStatusRequest: ApiEntityBase
    {
        public CheckStatusRequest()
        {
            // Local clock time, not UTC, taken once per instance.
            CreatedOn = DateTime.Now;
            RequestType = RequestTypeEnum.CheckStatus;
        }
        public Guid ClientId { get; set; }
        public string Username { get; set; }
    }
}
