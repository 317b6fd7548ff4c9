/*
 * Stand-in for Zebra's reader SDK (Symbol.RFID3), which is not served here. It holds only what
 * ZebraReaderInterface calls. No reader is here either, so it talks to whatever listens at the
 * reader's host and port over TCP: each text line "EPC[,antenna[,rssi]]" that arrives while an
 * inventory runs is one tag read; each batch of them raises ReadNotify, and the far end closing
 * raises StatusNotify.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Symbol.RFID3
{
    public class RFIDReader : IDisposable
    {
        private readonly string host;
        private readonly uint port;
        private readonly int timeout;
        private TcpClient client;

        public Events Events { get; } = new Events();
        public Actions Actions { get; } = new Actions();

        public RFIDReader(string hostName, uint port, uint timeoutMilliseconds)
        {
            this.host = hostName;
            this.port = port;
            this.timeout = timeoutMilliseconds == 0 ? 5000 : (int)timeoutMilliseconds;
        }

        public void Connect()
        {
            client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(host, (int)port).Wait(timeout))
                {
                    throw new TimeoutException($"No reader answered at {host}:{port}");
                }
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
            var stream = client.GetStream();
            new Thread(() => ReadLines(stream)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Whatever one read from the far end brings is one batch: its whole lines are buffered as
        /// tags and, if any was, one read notification follows.
        /// </summary>
        private void ReadLines(NetworkStream stream)
        {
            var pending = new StringBuilder();
            var buffer = new byte[8192];
            try
            {
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.Append(Encoding.ASCII.GetString(buffer, 0, count));
                    var text = pending.ToString();
                    int end = text.LastIndexOf('\n');
                    if (end < 0)
                    {
                        continue;
                    }
                    pending.Remove(0, end + 1);
                    bool read = false;
                    foreach (var line in text.Substring(0, end).Split('\n'))
                    {
                        read |= Actions.Inventory.Running && Actions.Add(line.Trim());
                    }
                    if (read)
                    {
                        Events.RaiseRead(this);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            if (client != null)
            {
                Events.RaiseStatus(this, StatusEventType.Disconnection);
            }
        }

        public void Disconnect()
        {
            var closing = client;
            client = null;
            closing?.Close();
        }

        public void Dispose()
        {
            Disconnect();
        }
    }

    public enum StatusEventType { Disconnection }

    public class StatusEventData
    {
        public StatusEventType StatusEventType { get; set; }
    }

    public class Events
    {
        public event EventHandler<ReadEventArgs> ReadNotify;
        public event EventHandler<StatusEventArgs> StatusNotify;

        /// <summary>
        /// Only NotifyReaderDisconnectEvent has an effect in this stub; the other flags are stored
        /// and ignored. No GPI, antenna, buffer, access or inventory events are ever raised here,
        /// unlike the Zebra SDK, which reports those events when they are enabled.
        /// </summary>
        public bool AttachTagDataWithReadEvent { get; set; }
        public bool NotifyGPIEvent { get; set; }
        public bool NotifyAntennaEvent { get; set; }
        public bool NotifyReaderDisconnectEvent { get; set; }
        public bool NotifyBufferFullEvent { get; set; }
        public bool NotifyBufferFullWarningEvent { get; set; }
        public bool NotifyAccessStartEvent { get; set; }
        public bool NotifyAccessStopEvent { get; set; }
        public bool NotifyInventoryStartEvent { get; set; }
        public bool NotifyInventoryStopEvent { get; set; }
        public bool NotifyReaderExceptionEvent { get; set; }

        internal void RaiseRead(object sender)
        {
            // The arguments carry no tag data in this stub, unlike the Zebra SDK, whose
            // ReadEventArgs holds ReadEventData with a TagData; here tags can only be had from
            // Actions.GetReadTags.
            ReadNotify?.Invoke(sender, new ReadEventArgs());
        }

        internal void RaiseStatus(object sender, StatusEventType type)
        {
            if (NotifyReaderDisconnectEvent)
            {
                StatusNotify?.Invoke(sender, new StatusEventArgs { StatusEventData = new StatusEventData { StatusEventType = type } });
            }
        }

        public class ReadEventArgs : EventArgs { }

        public class StatusEventArgs : EventArgs
        {
            public StatusEventData StatusEventData { get; set; }
        }
    }

    public class TagData
    {
        public string TagID { get; set; }
        public ushort AntennaID { get; set; }
        public short PeakRSSI { get; set; }
        public uint TagSeenCount { get; set; }
        public string MemoryBankData { get; set; }
    }

    public class Inventory
    {
        internal volatile bool Running;

        public void Perform()
        {
            Running = true;
        }

        public void Stop()
        {
            Running = false;
        }
    }

    public class Actions
    {
        private readonly List<TagData> buffered = new List<TagData>();

        public Inventory Inventory { get; } = new Inventory();

        /// <summary>
        /// Buffers one "EPC[,antenna[,rssi]]" line; a tag already buffered counts one more sighting.
        /// </summary>
        internal bool Add(string line)
        {
            var parts = line.Split(',');
            if (parts[0].Length == 0)
            {
                return false;
            }
            lock (buffered)
            {
                var tag = buffered.Find(t => t.TagID == parts[0]);
                if (tag == null)
                {
                    tag = new TagData { TagID = parts[0], MemoryBankData = string.Empty };
                    buffered.Add(tag);
                }
                ushort antenna;
                short rssi;
                tag.TagSeenCount++;
                tag.AntennaID = parts.Length > 1 && ushort.TryParse(parts[1], out antenna) ? antenna : (ushort)1;
                tag.PeakRSSI = parts.Length > 2 && short.TryParse(parts[2], out rssi) ? rssi : (short)0;
            }
            return true;
        }

        public void PurgeTags()
        {
            lock (buffered)
            {
                buffered.Clear();
            }
        }

        /// <summary>
        /// Hands over and forgets at most maxTags of the buffered tags, oldest first.
        /// </summary>
        public TagData[] GetReadTags(int maxTags)
        {
            lock (buffered)
            {
                var tags = buffered.GetRange(0, Math.Min(maxTags, buffered.Count));
                buffered.RemoveRange(0, tags.Count);
                return tags.ToArray();
            }
        }
    }

    public class ReaderManagement { }
}
