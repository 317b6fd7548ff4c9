/*
 * Drives a Cydevik reader on a serial port through BcpApi2, behind IReaderInterface, in the manner
 * of ZebraReaderInterface: boolean results plus StatusChanged and ErrorOccurred messages. It
 * listens to the library as its IBcpEvent2; every tag callback raises TagRead and keeps the tag
 * for GetReadTags. The serial port is named by the CydevikPort setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Cydevik.Bcp;
using Cydevik.Driver;

namespace Bririmex.RFID.Console.Models
{
    public class CydevikReaderInterface : IReaderInterface, IBcpEvent2
    {
        /// <summary>
        /// Holds tags read but not yet handed out by GetReadTags, oldest first. Every access is
        /// under a lock on the list itself, since OnTag and GetReadTags can be called from
        /// different threads.
        /// </summary>
        private readonly List<TagReadData> m_ReadTags = new List<TagReadData>();
        /// <summary>
        /// Set only by Connect and Disconnect. onPlugged does not change it.
        /// </summary>
        private bool m_IsConnected;
        private bool m_IsInventoryRunning;

        public bool IsConnected => m_IsConnected;
        public bool IsInventoryRunning => m_IsInventoryRunning;

        public event EventHandler<TagReadData> TagRead;
        public event EventHandler<string> StatusChanged;
        public event EventHandler<string> ErrorOccurred;

        /// <summary>
        /// The port name is set before the listener and open. A false result from open is turned
        /// into an exception, so every failure ends in the catch below, which raises ErrorOccurred
        /// and returns false.
        /// </summary>
        public bool Connect()
        {
            try
            {
                BcpProtocol.Instance.PortName = ConfigurationManager.AppSettings["CydevikPort"];
                // The listener is registered before open, so events raised while opening already
                // reach this object.
                BcpApi2.Instance.setOnBcpEventListener(this);
                if (!BcpApi2.Instance.open())
                {
                    throw new Exception("cannot open " + BcpProtocol.Instance.PortName);
                }
                m_IsConnected = true;
                StatusChanged?.Invoke(this, "Connected to Cydevik reader");
                return true;
            }
            catch (Exception ex)
            {
                m_IsConnected = false;
                ErrorOccurred?.Invoke(this, "Cydevik connection failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inventory is stopped before the port closes. When not connected nothing is closed, yet
        /// "Disconnected" is still reported and true returned.
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                if (m_IsConnected)
                {
                    if (m_IsInventoryRunning)
                    {
                        StopInventory();
                    }
                    BcpApi2.Instance.close();
                }
                m_IsConnected = false;
                StatusChanged?.Invoke(this, "Disconnected from Cydevik reader");
                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Cydevik disconnect error: " + ex.Message);
                return false;
            }
        }

        public bool StartInventory()
        {
            try
            {
                // Returns false without a message when not connected or when the library refuses
                // to start. The three zero arguments are passed to startReadTags unchanged.
                if (!m_IsConnected || !BcpApi2.Instance.startReadTags(0, 0, 0))
                    return false;

                m_IsInventoryRunning = true;
                StatusChanged?.Invoke(this, "Cydevik inventory started");
                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Cydevik start inventory error: " + ex.Message);
                return false;
            }
        }

        public bool StopInventory()
        {
            try
            {
                // Stops only a running inventory, but reports "stopped" and returns true in every
                // case that does not throw.
                if (m_IsConnected && m_IsInventoryRunning)
                {
                    BcpApi2.Instance.stopReadTags();
                    m_IsInventoryRunning = false;
                }
                StatusChanged?.Invoke(this, "Cydevik inventory stopped");
                return true;
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Cydevik stop inventory error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Hands over, and forgets, at most maxTags of the tags read since the last call.
        /// </summary>
        public List<TagReadData> GetReadTags(int maxTags = 50)
        {
            // With 120 tags queued and maxTags 50, the oldest 50 are returned and 70 stay queued.
            // A maxTags of 0 returns an empty list and removes nothing.
            lock (m_ReadTags)
            {
                var tags = m_ReadTags.Take(maxTags).ToList();
                m_ReadTags.RemoveRange(0, tags.Count);
                return tags;
            }
        }

        public bool ConfigureAntennas()
        {
            // Configures nothing; it only reports whether the port is connected.
            return m_IsConnected;
        }

        public bool SetPowerLevel(int powerLevel)
        {
            try
            {
                // The && short-circuits, so when not connected false is returned without calling
                // the library.
                return m_IsConnected && BcpApi2.Instance.setOutputPowerLevel(powerLevel);
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Cydevik power level error: " + ex.Message);
                return false;
            }
        }

        public string GetReaderInfo()
        {
            if (m_IsConnected)
            {
                return $"Cydevik Reader - Port: {BcpProtocol.Instance.PortName}";
            }
            return "Cydevik Reader - Not Connected";
        }

        public string GetReaderType()
        {
            return "Cydevik";
        }

        /// <summary>
        /// pcEpc starts with the two PC bytes; the tag's ID is the EPC after them, in hex.
        /// </summary>
        private void OnTag(byte[] pcEpc, int rssi)
        {
            try
            {
                // BitConverter.ToString from index 2 skips the two PC bytes and the dashes are
                // removed: bytes 30 00 E2 00 12 34 give "E2001234". An array too short to convert
                // throws and is reported through the catch below.
                var tag = new TagReadData
                {
                    TagID = BitConverter.ToString(pcEpc, 2).Replace("-", ""),
                    RSSI = rssi,
                    SeenCount = 1,
                    Timestamp = DateTime.Now
                };
                // The tag is queued before TagRead is raised, so it is available both to the
                // handler and to a later GetReadTags.
                lock (m_ReadTags)
                {
                    m_ReadTags.Add(tag);
                }
                // TagRead runs on the thread that made the library callback; subscribers must move
                // UI work themselves, as the form does.
                TagRead?.Invoke(this, tag);
            }
            catch (Exception ex)
            {
                ErrorOccurred?.Invoke(this, "Cydevik read event error: " + ex.Message);
            }
        }

        /// <summary>
        /// All four tag callbacks go to OnTag. Only the RSSI variant passes a real value; the
        /// others pass 0, and the TID and user bytes are dropped.
        /// </summary>
        public void onTagReceived(byte[] pcEpc) { OnTag(pcEpc, 0); }
        public void onTagWithRssiReceived(byte[] pcEpc, int rssi) { OnTag(pcEpc, rssi); }
        public void onTagWithTidReceived(byte[] pcEpc, byte[] tid) { OnTag(pcEpc, 0); }
        public void onTagWithUserReceived(byte[] pcEpc, byte[] user) { OnTag(pcEpc, 0); }

        /// <summary>
        /// Only reports the port state; the connection flags stay as they were.
        /// </summary>
        public void onPlugged(bool isPlugged, String portName)
        {
            StatusChanged?.Invoke(this, $"Cydevik port {portName} " + (isPlugged ? "opened" : "closed"));
        }

        public void onFailureReceived(byte[] errCode)
        {
            // The error code is shown as dash-separated hex bytes.
            ErrorOccurred?.Invoke(this, "Cydevik reader error: " + BitConverter.ToString(errCode));
        }

        /// <summary>
        /// These callbacks are required by IBcpEvent2 and are deliberately empty.
        /// </summary>
        public void onNativeReceived(byte[] data) { }
        public void onSuccessReceived(byte[] data, int cmdCode) { }
        public void onReaderInfoReceived(byte[] info) { }
        public void onRegionReceived(int region) { }
        public void onSelectParamReceived(int target, int action, int memBank, Int64 pointer, int length, int truncate, byte[] mask) { }
        public void onQueryParamReceived(int dr, int m, int trext, int sel, int session, int target, int q) { }
        public void onChannelReceived(int ch, int chOffset) { }
        public void onFhLbtParamReceived(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw) { }
        public void onTxPowerLevelReceived(int minOP, int curOP, int maxOP) { }
        public void onGainModeReceived(int nGainMode) { }
        public void onTagMemoryReceived(int wordCnt, byte[] data) { }
        public void onTagMemoryLongReceived(int memBank, int startAddr, int wordCnt, byte[] data) { }
        public void onSessionReceived(int session) { }
        public void onFHTableReceived(int tblSize, byte[] table) { }
        public void onModulationReceived(int blf, int rxMod, int dr) { }
        public void onAntiColModeReceived(int mode, int startQ, int minQ, int maxQ) { }
        public void onFHModeReceived(int mode) { }
        public void onFHModeRefLevelReceived(int refLevel) { }
        public void onRSSIReceived(int rssi) { }
        public void onGetUserSetting(DR90XUserSettings setting) { }
        public void onGetMCUVersion(byte[] bootLoaderVersion, byte[] mainVersion, byte[] modelName) { }
        public void onGetTemperatureReceived(int temperature) { }
        public void onEnableChannelReceived(byte[] isEnable) { }
    }
}
