/*
 * Appends each logged exception, with its time, to error.log in the program's folder.
 */
using System;
using System.IO;

namespace BrowseSimulation.Utils
{
    public static class Logger
    {
        public static void Log(Exception ex)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"), DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
