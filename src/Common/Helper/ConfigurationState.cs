/*
 * Copies appSettings values from the executable's configuration file into the public writable
 * properties of a supplied object, matching each key to a property name. The copy runs again
 * whenever the file is written. A FileSystemWatcher on the file's directory, filtered to its file
 * name and to LastWrite changes, drives onChanged. onChanged refreshes the cached section, rereads
 * the values and then raises OnFileConfigChanged. Dispose stops and releases the watcher.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace Common.Helper
{
    public class FileConfigWatch : IDisposable
    {
        private readonly object _globalProperty;
        public string Filename { get; private set; }
        private readonly FileSystemWatcher _watcher = new FileSystemWatcher();

        public delegate void OnFileConfigChangedEvent(object sender, FileSystemEventArgs e);
        public event OnFileConfigChangedEvent OnFileConfigChanged;

        /// <summary>
        /// Filename must be set before it becomes the watcher filter. The optional first read
        /// happens before the watcher starts raising events.
        /// </summary>
        public FileConfigWatch(object globalProperty, bool readCommonValuesOnStartup)
        {
            _globalProperty = globalProperty;

            System.Configuration.Configuration exeConfiguration =
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Filename = Path.GetFileName(exeConfiguration.FilePath);

            if (readCommonValuesOnStartup)
                ReadCommonValues();

            _watcher.Path = Path.GetDirectoryName(exeConfiguration.FilePath);
            _watcher.NotifyFilter = NotifyFilters.LastWrite;
            _watcher.Filter = Filename;
            _watcher.Changed += new FileSystemEventHandler(onChanged);
            _watcher.EnableRaisingEvents = true;
        }


        public void ReadCommonValues()
        {
            try
            {
                var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
                foreach (var property in _globalProperty.GetType().GetProperties())
                {
                    // Keys with no matching writable property are ignored. Each string is
                    // converted with the property type's TypeDescriptor converter in invariant
                    // culture, so a double must be written as "1.5". One failed conversion jumps
                    // to the catch: properties already assigned stay changed and the rest are left
                    // untouched.
                    if (property.CanWrite && settings[property.Name] != null)
                        property.SetValue(_globalProperty, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(settings[property.Name].Value));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void onChanged(object source, FileSystemEventArgs e)
        {
            // Events are paused while rereading. RefreshSection drops the cached appSettings, so
            // ConfigurationManager.AppSettings reflects the file on its next read.
            _watcher.EnableRaisingEvents = false;
            ConfigurationManager.RefreshSection("appSettings");
            ReadCommonValues();
            _watcher.EnableRaisingEvents = true;
            OnFileConfigChanged?.Invoke(source, e);
        }

        public void Dispose()
        {
            _watcher.EnableRaisingEvents = false;
            _watcher.Dispose();
        }
    }
}
