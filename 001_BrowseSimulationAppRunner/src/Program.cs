/*
 * Launches the UI executable beside this program without waiting.
 */
using System;

namespace BrowseSimulation.AppRunner
{
    class Program
    {
        static void Main(string[] args)
        {
            // The concatenation assumes BaseDirectory ends with a separator.
            System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "BrowseSimulation.UI.exe");
        }
    }
}
