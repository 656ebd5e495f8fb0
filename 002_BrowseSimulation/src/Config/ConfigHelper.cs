/*
 * Loads and saves one configuration object per type as a JSON file named after the type in the
 * program's folder. Loading a type that was never saved gives a new instance.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace BrowseSimulation.Config
{
    public static class ConfigHelper
    {
        public static T LoadConfig<T>() where T : new()
        {
            string path = GetPath<T>();
            if (!File.Exists(path))
            {
                return new T();
            }

            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        public static void SaveConfig<T>(T config)
        {
            File.WriteAllText(GetPath<T>(), JsonConvert.SerializeObject(config));
        }

        private static string GetPath<T>()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".json");
        }
    }
}
