/*
 * Reads and writes the reader choice as a small key=value text file in the executable's folder.
 * LoadConfiguration starts from the ReaderConfiguration defaults and overrides ReaderType from the
 * file. When the file is missing, it creates the file through SaveConfiguration. Both methods
 * report failures in a message box instead of throwing, so loading returns the defaults after an
 * error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bririmex.RFID.Console.Models;

namespace Bririmex.RFID.Console.Helpers
{
    public static class ReaderConfigHelper
    {
        /// <summary>
        /// Resolved once from Application.StartupPath, the folder of the running executable, so the
        /// location does not follow the current working directory.
        /// </summary>
        private static readonly string ConfigFilePath = Path.Combine(
            Application.StartupPath,
            "reader_config.txt"
        );

        public static ReaderConfiguration LoadConfiguration()
        {
            var config = new ReaderConfiguration();

            try
            {
                if (File.Exists(ConfigFilePath))
                {
                    var lines = File.ReadAllLines(ConfigFilePath);
                    foreach (var line in lines)
                    {
                        // The prefix match is case-sensitive and needs the key at the very start
                        // of the line, so comment lines starting with # do not match. If several
                        // lines match, the last parseable one wins.
                        if (line.StartsWith("ReaderType="))
                        {
                            var readerTypeString = line.Substring("ReaderType=".Length).Trim();
                            // The value is trimmed and parsed ignoring case, so "ReaderType= zebra
                            // " gives Zebra. An unrecognised value is skipped and the Cydevik
                            // default stays.
                            if (Enum.TryParse<ReaderType>(readerTypeString, true, out var readerType))
                            {
                                config.ReaderType = readerType;
                            }
                        }
                    }
                }
                else
                {
                    // Create default config file with Cydevik as default
                    SaveConfiguration(config);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error loading reader configuration: {ex.Message}",
                    "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return config;
        }

        public static void SaveConfiguration(ReaderConfiguration config)
        {
            try
            {
                var lines = new[]
                {
                    "# Reader Configuration File",
                    "# Valid ReaderType values: Zebra, Cydevik",
                    $"ReaderType={config.ReaderType}",
                    "",
                    "# Instructions:",
                    "# - Set ReaderType to 'Zebra' for Zebra/Symbol RFID readers",
                    "# - Set ReaderType to 'Cydevik' for Cydevik DR900/DR901 readers",
                    "# - Restart the application after making changes"
                };

                // WriteAllLines replaces any existing file, so hand edits other than the
                // ReaderType value are lost on save.
                File.WriteAllLines(ConfigFilePath, lines);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error saving reader configuration: {ex.Message}",
                    "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static string GetConfigFilePath()
        {
            return ConfigFilePath;
        }
    }
}
