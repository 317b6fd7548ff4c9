/*
 * The link to the reader: a serial port opened on PortName, read on a background thread (Mono
 * does not reliably raise SerialPort.DataReceived). The bytes read are cut into whole frames by
 * their headers and each frame is raised as RxRspParsed:
 *   PHY  : 0xBB msg cmd len(2, high byte first) payload 0x7E
 *   E710 : 0xB3 0xB0 0x00 type len(2, high byte first) msg cmd payload
 * Bytes before a header are dropped, and so is a 0xBB whose frame does not end with 0x7E.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using Cydevik.Helper;

namespace Cydevik.Driver
{
    public class byteEventArg : EventArgs
    {
        public byte[] Data { get; set; }
    }

    public class StringEventArg : EventArgs
    {
        public String Data { get; set; }
    }

    /// <summary>
    /// A single instance per process, so the port, reading thread and receive buffer are shared by
    /// every caller.
    /// </summary>
    public class BcpProtocol
    {
        private const int BAUD_RATE = 115200;
        private const byte PHY_HEAD = 0xBB;
        private const byte PHY_TAIL = 0x7E;
        private const byte E710_HEAD0 = 0xB3;
        private const byte E710_HEAD1 = 0xB0;

        private BcpProtocol() { }

        private static readonly BcpProtocol m_oInstance = new BcpProtocol();

        public static BcpProtocol Instance
        {
            get { return m_oInstance; }
        }

        /// <summary>
        /// m_oPort is null while closed. After Open, only the reading thread touches m_oRxBuf.
        /// </summary>
        private SerialPort m_oPort;
        private Thread m_oReader;
        /// <summary>
        /// Volatile so the reading thread sees the false that Close writes.
        /// </summary>
        private volatile bool m_bReading;
        private readonly List<byte> m_oRxBuf = new List<byte>();

        public event EventHandler<byteEventArg> RxRspParsed;
        public event EventHandler<StringEventArg> EventPortOpened;
        public event EventHandler<StringEventArg> EventPortClosed;

        /// <summary>
        /// The serial port Open uses, e.g. "COM3" or "/dev/ttyUSB0".
        /// </summary>
        public String PortName { get; set; } = "COM1";

        /// <summary>
        /// If already open, returns true without reopening, so a new PortName takes effect only
        /// after Close. The port runs at 115200 baud, 8 data bits, no parity, one stop bit. A
        /// failed open returns false, raises no event and leaves the previous state as it was.
        /// </summary>
        public bool Open()
        {
            if (this.IsOpened())
            {
                return true;
            }

            SerialPort port = new SerialPort(this.PortName, BAUD_RATE, Parity.None, 8, StopBits.One);
            // The 100 ms timeout makes Read return regularly so the loop can notice m_bReading
            // turning false.
            port.ReadTimeout = 100;
            try
            {
                port.Open();
            }
            catch (Exception)
            {
                return false;
            }

            this.m_oPort = port;
            // The buffer is cleared before the thread starts so bytes left from an earlier session
            // cannot join the new frames.
            this.m_oRxBuf.Clear();
            this.m_bReading = true;
            this.m_oReader = new Thread(this.ReadLoop);
            this.m_oReader.IsBackground = true;
            // The port goes to the thread as its argument, so the loop keeps using the port it
            // started with even after m_oPort changes.
            this.m_oReader.Start(port);

            if (this.EventPortOpened != null)
            {
                this.EventPortOpened(this, new StringEventArg { Data = port.PortName });
            }
            return true;
        }

        public bool IsOpened()
        {
            return this.m_oPort != null && this.m_oPort.IsOpen;
        }

        public void Close()
        {
            SerialPort port = this.m_oPort;
            if (port == null)
            {
                return;
            }

            // Clears the flag first, then waits up to one second for the loop. With the 100 ms
            // read timeout it normally leaves within one timeout, and only then is the port
            // closed.
            this.m_bReading = false;
            this.m_oReader.Join(1000);
            port.Close();
            this.m_oPort = null;

            if (this.EventPortClosed != null)
            {
                this.EventPortClosed(this, new StringEventArg { Data = port.PortName });
            }
        }

        public Byte[] BuildCmdPacketByte(byte nMsg, byte nCmd, byte[] ArgByte)
        {
            ByteBuilder buf = new ByteBuilder();
            buf.Append(PHY_HEAD);
            buf.Append(nMsg);
            buf.Append(nCmd);
            // The length counts only argument bytes, so a PHY frame is 6 bytes longer than its
            // arguments; CutFrames adds the same 6.
            buf.Append((UInt16)(ArgByte == null ? 0 : ArgByte.Length));
            buf.Append(ArgByte);
            buf.Append(PHY_TAIL);
            return buf.GetByteArray();
        }

        /// <summary>
        /// The type byte follows the rule BcpApiBase's own error frames use: 0x03 for msg 1,
        /// else 0x01.
        /// </summary>
        public Byte[] BuildE710CmdPacketByte(byte nMsg, byte nCmd, byte[] ArgByte)
        {
            ByteBuilder buf = new ByteBuilder();
            buf.Append(E710_HEAD0);
            buf.Append(E710_HEAD1);
            buf.Append((byte)0x00);
            buf.Append((byte)(nMsg == 1 ? 0x03 : 0x01));
            // The length again counts only the arguments. The header, type, length, msg and cmd
            // make 8 bytes, which CutFrames adds.
            buf.Append((UInt16)(ArgByte == null ? 0 : ArgByte.Length));
            buf.Append(nMsg);
            buf.Append(nCmd);
            buf.Append(ArgByte);
            return buf.GetByteArray();
        }

        public bool SendBytePkt(Byte[] frame)
        {
            // Both send methods write the same way; the frame bytes already carry their format.
            return this.Write(frame);
        }

        public bool SendBytePktE710(Byte[] frame)
        {
            return this.Write(frame);
        }

        /// <summary>
        /// The frame length: b4 is its high byte and b5 its low byte.
        /// </summary>
        public static int ParseLSBMSB(byte b4, byte b5)
        {
            // Bytes 0x01 and 0x02 give 258.
            return (b4 << 8) | b5;
        }

        /// <summary>
        /// Returns false when the port is closed or the write throws; no exception leaves this
        /// method.
        /// </summary>
        private bool Write(Byte[] frame)
        {
            SerialPort port = this.m_oPort;
            if (port == null || !port.IsOpen)
            {
                return false;
            }
            try
            {
                port.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A timeout only loops back to check the flag. Any other read exception ends the thread
        /// without a message. Each batch of bytes read is appended and cut into frames at once.
        /// </summary>
        private void ReadLoop(object state)
        {
            SerialPort port = (SerialPort)state;
            byte[] buf = new byte[1024];
            while (this.m_bReading)
            {
                int n;
                try
                {
                    n = port.Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    return;
                }

                for (int i = 0; i < n; i++)
                {
                    this.m_oRxBuf.Add(buf[i]);
                }
                this.CutFrames();
            }
        }

        /// <summary>
        /// Each pass drops bytes before the next candidate header, waits until the frame is
        /// complete, checks the PHY tail and raises the frame. For example, BB 01 22 00 02 AA BB 7E
        /// gives total 6+2=8, and B3 B0 00 01 00 03 m c x y z gives 8+3=11.
        /// </summary>
        private void CutFrames()
        {
            while (true)
            {
                int start = this.m_oRxBuf.FindIndex(b => b == PHY_HEAD || b == E710_HEAD0);
                // With no header byte anywhere, the whole buffer is discarded.
                this.m_oRxBuf.RemoveRange(0, start < 0 ? this.m_oRxBuf.Count : start);

                int total;
                // Six bytes cover both length fields: PHY at positions 3–4, E710 at 4–5.
                if (this.m_oRxBuf.Count < 6)
                {
                    return;
                }
                if (this.m_oRxBuf[0] == PHY_HEAD)
                {
                    total = 6 + ((this.m_oRxBuf[3] << 8) | this.m_oRxBuf[4]);
                }
                else if (this.m_oRxBuf[1] == E710_HEAD1)
                {
                    total = 8 + ParseLSBMSB(this.m_oRxBuf[4], this.m_oRxBuf[5]);
                }
                else
                {
                    // A 0xB3 not followed by 0xB0 is dropped alone, and the scan resumes at the
                    // next byte.
                    this.m_oRxBuf.RemoveAt(0);
                    continue;
                }

                // An incomplete frame stays in the buffer until more bytes arrive.
                if (this.m_oRxBuf.Count < total)
                {
                    return;
                }
                // Only the 0xBB is dropped, so a real header inside the rejected bytes is still
                // found on the next pass. E710 frames have no tail to check.
                if (this.m_oRxBuf[0] == PHY_HEAD && this.m_oRxBuf[total - 1] != PHY_TAIL)
                {
                    this.m_oRxBuf.RemoveAt(0);
                    continue;
                }

                byte[] frame = this.m_oRxBuf.GetRange(0, total).ToArray();
                this.m_oRxBuf.RemoveRange(0, total);
                this.Raise(frame);
            }
        }

        /// <summary>
        /// A listener's exception must not end the reading thread (nor, under Mono, the process).
        /// </summary>
        private void Raise(byte[] frame)
        {
            try
            {
                // Handlers run on the reading thread, so a slow handler delays all further reads.
                if (this.RxRspParsed != null)
                {
                    this.RxRspParsed(this, new byteEventArg { Data = frame });
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
