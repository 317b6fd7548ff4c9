/*
 * Chooses and builds the reader object named by the settings file, and reads or rewrites that
 * setting. CreateReader loads the configuration through ReaderConfigHelper on every call. It then
 * builds either the Cydevik reader or the Zebra reader, and the Zebra reader needs the caller's
 * ReaderConfig. When the Cydevik reader cannot be constructed because an assembly fails to load,
 * a warning box is shown and the Zebra reader is built instead. A caller should therefore pass a
 * ReaderConfig even when Cydevik is configured.
 */
using System;
using System.IO;
using Symbol.RFID3;
using Bririmex.RFID.Console.Helpers;

namespace Bririmex.RFID.Console.Models
{
    public class TagReadData
    {
        public string TagID { get; set; }
        public int AntennaID { get; set; }
        public int RSSI { get; set; }
        public uint SeenCount { get; set; }
        public string MemoryBankData { get; set; }
        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// Holds the persisted reader choice; the constructor's Cydevik default is what
    /// LoadConfiguration returns when the file is absent or has no parseable ReaderType line.
    /// </summary>
    public class ReaderConfiguration
    {
        public ReaderType ReaderType { get; set; }
        public string ConfigFileName { get; set; }

        public ReaderConfiguration()
        {
            ReaderType = ReaderType.Cydevik;
            ConfigFileName = "reader_config.txt";
        }
    }

    public static class ReaderFactory
    {
        /// <summary>
        /// The optional readerConfig does not affect which brand is picked; it is only handed to
        /// the Zebra reader, and a null value there raises ArgumentException. Every exception,
        /// including that one and NotSupportedException, reaches the outer catch and leaves as a
        /// plain Exception whose message begins with "Failed to create reader:" and whose inner
        /// exception is the original.
        /// </summary>
        public static IReaderInterface CreateReader(ReaderConfig readerConfig = null)
        {
            try
            {
                var config = ReaderConfigHelper.LoadConfiguration();

                switch (config.ReaderType)
                {
                    // Only the load-failure exceptions below (an assembly that cannot be loaded
                    // or is missing, or has the wrong format) trigger the fallback; any other
                    // exception from the Cydevik constructor goes to the outer wrapper.
                    case ReaderType.Cydevik:
                        try
                        {
                            // Try to create Cydevik reader
                            // Note: This will fail if DLLs are not compatible with current architecture
                            return new CydevikReaderInterface();
                        }
                        catch (IOException ex) when (ex is FileLoadException || ex is FileNotFoundException)
                        {
                            // FileLoadException can indicate architecture mismatch (32-bit vs 64-bit)
                            System.Windows.Forms.MessageBox.Show(
                                $"Cydevik reader DLLs could not be loaded (architecture mismatch or missing files).\n" +
                                $"Falling back to Zebra reader.\n\n" +
                                $"Error: {ex.Message}\n\n" +
                                $"Note: Ensure application is built for x86 (32-bit) to use Cydevik readers.",
                                "Reader Loading Warning",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning);
                            // The warning box has already been shown at this point, so with no
                            // ReaderConfig the user sees the fallback message and creation still
                            // fails.
                            if (readerConfig == null)
                            {
                                throw new ArgumentException("ReaderConfig is required for fallback to Zebra readers");
                            }
                            return new ZebraReaderInterface(readerConfig);
                        }
                        catch (BadImageFormatException ex)
                        {
                            // BadImageFormatException indicates architecture mismatch when application is 64-bit
                            System.Windows.Forms.MessageBox.Show(
                                $"Cydevik reader DLLs have incorrect format (likely architecture mismatch).\n" +
                                $"Falling back to Zebra reader.\n\n" +
                                $"Error: {ex.Message}\n\n" +
                                $"Note: Ensure application is built for x86 (32-bit) to use Cydevik readers.",
                                "Reader Loading Warning",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning);
                            if (readerConfig == null)
                            {
                                throw new ArgumentException("ReaderConfig is required for fallback to Zebra readers");
                            }
                            return new ZebraReaderInterface(readerConfig);
                        }

                    case ReaderType.Zebra:
                        if (readerConfig == null)
                        {
                            throw new ArgumentException("ReaderConfig is required for Zebra readers");
                        }
                        return new ZebraReaderInterface(readerConfig);

                    default:
                        throw new NotSupportedException($"Reader type {config.ReaderType} is not supported");
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Failed to create reader: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Returns Zebra only if loading throws; a missing or unreadable file otherwise yields the
        /// Cydevik default through LoadConfiguration.
        /// </summary>
        public static ReaderType GetConfiguredReaderType()
        {
            try
            {
                var config = ReaderConfigHelper.LoadConfiguration();
                return config.ReaderType;
            }
            catch
            {
                return ReaderType.Zebra; // Default fallback
            }
        }

        public static void SetReaderType(ReaderType readerType)
        {
            try
            {
                // A fresh object is saved, so the file is rewritten with just this ReaderType and
                // the standard comment lines.
                var config = new ReaderConfiguration { ReaderType = readerType };
                ReaderConfigHelper.SaveConfiguration(config);
            }
            catch (Exception ex)
            {
                throw new Exception($"Failed to save reader configuration: {ex.Message}", ex);
            }
        }
    }
}
