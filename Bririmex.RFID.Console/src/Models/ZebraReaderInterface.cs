/*
 * Wraps one networked reader behind IReaderInterface, keeping its own connected and scanning flags
 * and turning SDK calls and failures into boolean results plus StatusChanged and ErrorOccurred
 * messages. Connect must come first: it builds the reader, wires the SDK read and status handlers
 * and opens the link. StartInventory and StopInventory run scanning between Connect and
 * Disconnect. Tags reach callers in two ways: pushed one at a time through TagRead from the read
 * handler, or pulled in batches through GetReadTags. Both build TagReadData the same way.
 */
using System;
using System.Collections.Generic;
using Symbol.RFID3;

namespace Bririmex.RFID.Console.Models
{
    /// <summary>
    /// Zebra Reader Interface
    /// </summary>
    public class ZebraReaderInterface : IReaderInterface
    {
        /// <summary>
        /// Created only in Connect and set back to null on a successful Disconnect, so a null here
        /// means no link has been built or it has been released.
        /// </summary>
        private RFIDReader m_ReaderAPI;
        private ReaderManagement m_ReaderMgmt;
        /// <summary>
        /// Set only after the SDK connect call returns, and cleared on a failed connect or any
        /// Disconnect.
        /// </summary>
        private bool m_IsConnected;
        /// <summary>
        /// Guards StopInventory and lets Disconnect stop a running scan before closing the link.
        /// </summary>
        private bool m_IsInventoryRunning;
        private ReaderConfig readerConfig;

        public bool IsConnected => m_IsConnected;
        public bool IsInventoryRunning => m_IsInventoryRunning;

        public event EventHandler<TagReadData> TagRead;
        public event EventHandler<string> StatusChanged;
        public event EventHandler<string> ErrorOccurred;

        public ZebraReaderInterface(ReaderConfig config)
        {
            this.readerConfig = config;
            this.m_ReaderMgmt = new ReaderManagement();
            this.m_IsConnected = false;
            this.m_IsInventoryRunning = false;
        }

        public bool Connect()
        {
            try
            {
                // The port goes through its string form before parsing, so a port such as 5084
                // becomes 5084u, while a negative value throws and lands in the catch below.
                m_ReaderAPI = new RFIDReader(readerConfig.ReaderIP, uint.Parse(readerConfig.ReaderPort.ToString()), 0);
                m_ReaderAPI.Events.ReadNotify += Events_ReadNotify;
                // With tag data left off the read event, the read handler fetches the tags from
                // the reader itself instead of taking them from the event.
                m_ReaderAPI.Events.AttachTagDataWithReadEvent = false;
                m_ReaderAPI.Events.StatusNotify += Events_StatusNotify;
                m_ReaderAPI.Events.NotifyGPIEvent = true;
                m_ReaderAPI.Events.NotifyAntennaEvent = true;
                m_ReaderAPI.Events.NotifyReaderDisconnectEvent = true;
                m_ReaderAPI.Events.NotifyBufferFullEvent = true;
                m_ReaderAPI.Events.NotifyBufferFullWarningEvent = true;
                m_ReaderAPI.Events.NotifyAccessStartEvent = true;
                m_ReaderAPI.Events.NotifyAccessStopEvent = true;
                m_ReaderAPI.Events.NotifyInventoryStartEvent = true;
                m_ReaderAPI.Events.NotifyInventoryStopEvent = true;
                m_ReaderAPI.Events.NotifyReaderExceptionEvent = true;
                
                // The handlers and notify flags are set before the link opens, so events raised as
                // soon as it connects already reach this class.
                m_ReaderAPI.Connect();
                m_IsConnected = true;
                
                StatusChanged?.Invoke(this, "Connected to Zebra reader");
                return true;
            }
            catch (Exception ex)
            {
                // Failures are reported through ErrorOccurred and the false result instead of
                // being thrown to the caller.
                m_IsConnected = false;
                ErrorOccurred?.Invoke(this, "Zebra connection failed: " + ex.Message);
                return false;
            }
        }

        public bool Disconnect()
        {
            try
            {
                // With no reader or no open link, nothing is released, but the method still
                // reports a disconnect and returns true.
                if (m_ReaderAPI != null && m_IsConnected)
                {
                    if (m_IsInventoryRunning)
                    {
                        // Stopping first raises its own "inventory stopped" status before the
                        // disconnect status.
                        StopInventory();
                    }
                    
                    m_ReaderAPI.Disconnect();
                    m_ReaderAPI.Dispose();
                    // Clearing the reference makes later calls, such as GetReadTags or
                    // StartInventory, take their not-connected path.
                    m_ReaderAPI = null;
                }
                
                m_IsConnected = false;
                StatusChanged?.Invoke(this, "Disconnected from Zebra reader");
                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Zebra disconnect error: " + ex.Message);
                return false;
            }
        }

        public bool StartInventory()
        {
            try
            {
                // Returns false without raising an error when called before Connect. Otherwise
                // tags still held from an earlier scan are purged before the new scan begins.
                if (!m_IsConnected || m_ReaderAPI == null)
                    return false;

                // Purge old tags
                m_ReaderAPI.Actions.PurgeTags();
                
                // Start inventory
                m_ReaderAPI.Actions.Inventory.Perform();
                // Set only after Perform returns, so a start that throws leaves the flag false.
                m_IsInventoryRunning = true;
                
                StatusChanged?.Invoke(this, "Zebra inventory started");
                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Zebra start inventory error: " + ex.Message);
                return false;
            }
        }

        public bool StopInventory()
        {
            try
            {
                // When no scan is running, no SDK call is made, yet the stopped status is still
                // raised and true returned.
                if (m_ReaderAPI != null && m_IsInventoryRunning)
                {
                    m_ReaderAPI.Actions.Inventory.Stop();
                    m_IsInventoryRunning = false;
                }
                
                StatusChanged?.Invoke(this, "Zebra inventory stopped");
                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Zebra stop inventory error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks the reader for at most maxTags tags, 50 by default, and copies each one into a
        /// TagReadData. A missing link, a null result or an error all give an empty list, so
        /// callers never receive null.
        /// </summary>
        public List<TagReadData> GetReadTags(int maxTags = 50)
        {
            List<TagReadData> tags = new List<TagReadData>();

            try
            {
                if (m_ReaderAPI != null && m_IsConnected)
                {
                    TagData[] readTags = m_ReaderAPI.Actions.GetReadTags(maxTags);
                    
                    if (readTags != null)
                    {
                        foreach (TagData tag in readTags)
                        {
                            var tagData = new TagReadData
                            {
                                TagID = tag.TagID,
                                AntennaID = tag.AntennaID,
                                RSSI = tag.PeakRSSI,
                                SeenCount = tag.TagSeenCount,
                                MemoryBankData = tag.MemoryBankData,
                                Timestamp = DateTime.Now
                            };
                            
                            tags.Add(tagData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and whatever was copied before the failure is still
                // returned.
                ErrorOccurred?.Invoke(this, "Zebra get tags error: " + ex.Message);
            }

            return tags;
        }

        public bool ConfigureAntennas()
        {
            try
            {
                if (m_ReaderAPI == null || !m_IsConnected)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Zebra antenna config error: " + ex.Message);
                return false;
            }
        }

        public bool SetPowerLevel(int powerLevel)
        {
            try
            {
                if (m_ReaderAPI == null || !m_IsConnected)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Zebra power level error: " + ex.Message);
                return false;
            }
        }

        public string GetReaderInfo()
        {
            // The text comes from the stored config, not from a query to the reader.
            if (m_ReaderAPI != null && m_IsConnected)
            {
                return $"Zebra Reader - IP: {readerConfig.ReaderIP}:{readerConfig.ReaderPort}";
            }
            return "Zebra Reader - Not Connected";
        }

        public string GetReaderType()
        {
            return "Zebra";
        }

        /// <summary>
        /// Runs on each SDK read notification and pulls up to 50 tags, raising TagRead once per tag
        /// in the order the reader returned them.
        /// </summary>
        private void Events_ReadNotify(object sender, Symbol.RFID3.Events.ReadEventArgs e)
        {
            try
            {
                // Notifications that arrive after Disconnect has cleared the flag or the reader
                // are ignored.
                if (m_ReaderAPI != null && m_IsConnected)
                {
                    TagData[] tags = m_ReaderAPI.Actions.GetReadTags(50);
                    
                    if (tags != null)
                    {
                        foreach (TagData tag in tags)
                        {
                            var tagData = new TagReadData
                            {
                                TagID = tag.TagID,
                                AntennaID = tag.AntennaID,
                                RSSI = tag.PeakRSSI,
                                SeenCount = tag.TagSeenCount,
                                MemoryBankData = tag.MemoryBankData,
                                Timestamp = DateTime.Now
                            };
                            
                            TagRead?.Invoke(this, tagData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught here, including ones thrown by TagRead subscribers, and
                // passed on as an error message.
                ErrorOccurred?.Invoke(this, "Zebra read event error: " + ex.Message);
            }
        }

        private void Events_StatusNotify(object sender, Symbol.RFID3.Events.StatusEventArgs e)
        {
            try
            {
                // Only the event type is forwarded, e.g. a disconnect or buffer-full notice
                // enabled in Connect, and none of its other details.
                string statusMessage = $"Zebra Status: {e.StatusEventData.StatusEventType}";
                StatusChanged?.Invoke(this, statusMessage);
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Zebra status event error: " + ex.Message);
            }
        }
    }
}
