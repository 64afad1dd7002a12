/*
 * Stores one settings value of type T as a JSON file named after its key, in a folder under the
 * user's local application data, and falls back to the constructor's default when no file exists
 * yet.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Brarovo.UI.Common
{
    public class TabSettingsPersister<T>
    {
        private readonly string key;
        private readonly T defaultValue;

        public TabSettingsPersister(string key, T defaultValue)
        {
            this.key = key;
            this.defaultValue = defaultValue;
        }

        public static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brarovo", "Settings");

        private string FilePath => Path.Combine(Folder, key + ".json");

        public T LoadSettings()
        {
            // Only the file's existence is checked, so an existing file's contents alone decide
            // the result.
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(FilePath)) : defaultValue;
        }

        public void SaveSettings(T settings)
        {
            // Creating the folder first lets the very first save succeed, and the call does
            // nothing when the folder is already there.
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(settings));
        }
    }
}
