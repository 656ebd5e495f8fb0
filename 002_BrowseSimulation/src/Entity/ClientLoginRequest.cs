/*
 * Login message pairing a client identifier with a user name and password, all left at their
 * defaults by the empty constructor.
 */
using System;

namespace BrowseSimulation.Entity
{
    public class ClientLoginRequest
    {
        public ClientLoginRequest()
        {
        }
        public Guid ClientId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
