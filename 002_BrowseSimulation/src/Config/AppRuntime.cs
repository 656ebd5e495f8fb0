/*
 * What the running program knows about itself: the API server's URL, read from the App.config's
 * appSettings and settable, and the client and user it signs in as.
 */
using System;
using System.Configuration;

namespace BrowseSimulation.Config
{
    public static class AppRuntime
    {
        public static string ApiServerUrl { get; set; } = ConfigurationManager.AppSettings["ApiServerUrl"];

        public static Guid ClientId { get; set; }

        public static string Username { get; set; }
    }
}
