/*
 * Supplies the harness the Bcp tests run on. PtyLink starts socat to link two pseudo-terminals,
 * points the BcpProtocol singleton at end A and plays the reader on end B, collecting what the
 * library writes on a background thread into a byte list that Sent consumes from the front.
 * Recorder takes the listener role and logs each callback with its arguments. BcpTestBase builds
 * one of each per test, opens the library on a model, builds PHY and E710 frames as hex and
 * renders callbacks as text; its Dispose closes the library before socat is stopped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Cydevik.Bcp;
using Cydevik.Driver;
using Xunit;

namespace Cydevik.Tests
{
    /// <summary>
    /// BcpApi2 and BcpProtocol are singletons: the test classes using them never run at once.
    /// </summary>
    [CollectionDefinition("Bcp", DisableParallelization = true)]
    public class BcpCollection
    {
    }

    /// <summary>
    /// A socat pseudo-terminal pair standing for the reader's cable: the library opens end A as
    /// its serial port (the test process runs with the ptyshim LD_PRELOAD), the test plays the
    /// reader on end B.
    /// </summary>
    public sealed class PtyLink : IDisposable
    {
        /// <summary>
        /// End A's path: the port the library opens and the name onPlugged reports.
        /// </summary>
        public readonly string PortA;
        private readonly string m_sPortB;
        private readonly Process m_oSocat;
        private readonly FileStream m_oIn;
        private readonly FileStream m_oOut;
        /// <summary>
        /// Bytes read from end B, oldest first; the reader thread appends and Sent removes from the
        /// front, both under a lock on the list itself.
        /// </summary>
        private readonly List<byte> m_oSent = new List<byte>();

        public PtyLink(string portA = null)
        {
            // A unique stem in the temp directory keeps the pairs of separate tests apart; socat
            // creates both paths as links to its pty devices.
            string stem = Path.Combine(Path.GetTempPath(), "cydbcp" + Guid.NewGuid().ToString("N").Substring(0, 8));
            this.PortA = portA ?? stem + "A";
            this.m_sPortB = stem + "B";
            // raw with echo=0 passes bytes unchanged and never echoes them to the writer; -d -d
            // makes socat log to stderr.
            ProcessStartInfo psi = new ProcessStartInfo("socat",
                "-d -d pty,raw,echo=0,link=" + this.PortA + " pty,raw,echo=0,link=" + this.m_sPortB);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            this.m_oSocat = Process.Start(psi);
            // Stderr is read asynchronously so the redirected pipe keeps draining while socat
            // logs.
            this.m_oSocat.BeginErrorReadLine();
            // The result is not checked: if the links are not there within three seconds, opening
            // end B below throws instead.
            Poll(() => File.Exists(this.PortA) && File.Exists(this.m_sPortB));

            // A buffer size of 1 turns off FileStream's own buffering, so replies reach the pty as
            // written and reads return what is there; one stream is opened per direction.
            this.m_oIn = new FileStream(this.m_sPortB, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            this.m_oOut = new FileStream(this.m_sPortB, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread reader = new Thread(this.ReadB);
            // Background, so the thread blocked in Read does not keep the test process alive.
            reader.IsBackground = true;
            reader.Start();
            // Set before any open, so the library's singleton opens this pair's end A.
            BcpProtocol.Instance.PortName = this.PortA;
        }

        /// <summary>
        /// Writes reply bytes (hex, spaces allowed) as the reader would.
        /// </summary>
        public void Reply(string hex)
        {
            byte[] bytes = Hex(hex);
            this.m_oOut.Write(bytes, 0, bytes.Length);
            this.m_oOut.Flush();
        }

        /// <summary>
        /// Takes the next n bytes the library sent, waiting a few seconds at most.
        /// </summary>
        public string Sent(int n)
        {
            // If fewer than n bytes arrive within the wait, those that did are taken anyway, so
            // the caller's comparison fails showing the short bytes.
            Poll(() => { lock (this.m_oSent) return this.m_oSent.Count >= n; });
            lock (this.m_oSent)
            {
                byte[] taken = this.m_oSent.Take(n).ToArray();
                // Taken bytes are removed, so the next call starts after them.
                this.m_oSent.RemoveRange(0, taken.Length);
                // Uppercase hex with no separators, the form Phy and E710 build.
                return BitConverter.ToString(taken).Replace("-", "");
            }
        }

        public int PendingSent
        {
            // Bytes read from end B but not yet taken by Sent.
            get { lock (this.m_oSent) return this.m_oSent.Count; }
        }

        public static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            // Only whole pairs are converted, so an odd trailing digit is dropped; a non-hex pair
            // throws.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        public static bool Poll(Func<bool> done, int timeoutMs = 3000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition is tried before any sleep, so one already true returns at once; after
            // that it is tried every 10 ms.
            while (!done())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                {
                    // Most callers ignore this and let the assertion that follows fail.
                    return false;
                }
                Thread.Sleep(10);
            }
            return true;
        }

        private void ReadB()
        {
            byte[] buf = new byte[512];
            // Any exception, as when socat is stopped and end B fails, ends the thread without a
            // report; a read of 0 at end of stream ends the loop.
            try
            {
                int n;
                while ((n = this.m_oIn.Read(buf, 0, buf.Length)) > 0)
                {
                    lock (this.m_oSent)
                    {
                        this.m_oSent.AddRange(buf.Take(n));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            // The library is closed first, so it lets go of end A before socat is stopped.
            BcpApi2.Instance.close();
            try
            {
                // Kill throws if socat has already exited; that is ignored.
                this.m_oSocat.Kill();
            }
            catch (Exception)
            {
            }
            this.m_oSocat.WaitForExit(2000);
            this.m_oOut.Dispose();
        }
    }

    /// <summary>
    /// Records every listener callback by name with its arguments.
    /// </summary>
    public sealed class Recorder : IBcpEvent2
    {
        /// <summary>
        /// Every callback in arrival order with its name; callbacks may come on a library thread,
        /// so all access is locked.
        /// </summary>
        private readonly List<KeyValuePair<string, object[]>> m_oCalls = new List<KeyValuePair<string, object[]>>();

        /// <summary>
        /// The arguments of the first call of that name, waiting a few seconds at most; null if none.
        /// </summary>
        public object[] Wait(string name, int timeoutMs = 3000)
        {
            object[] found = null;
            PtyLink.Poll(() =>
            {
                lock (this.m_oCalls)
                {
                    // The earliest matching call wins, so a later call of the same name is never
                    // returned here.
                    found = this.m_oCalls.Where(c => c.Key == name).Select(c => c.Value).FirstOrDefault();
                }
                return found != null;
            }, timeoutMs);
            return found;
        }

        public List<string> Names()
        {
            return this.Calls().Select(c => c.Key).ToList();
        }

        public List<KeyValuePair<string, object[]>> Calls()
        {
            lock (this.m_oCalls)
            {
                // A copy, so callers can walk it while callbacks keep arriving.
                return this.m_oCalls.ToList();
            }
        }

        /// <summary>
        /// CallerMemberName fills name with the calling callback's method name, which is what Wait,
        /// Names and Seen match on.
        /// </summary>
        private void Add(object[] args, [CallerMemberName] string name = "")
        {
            lock (this.m_oCalls)
            {
                this.m_oCalls.Add(new KeyValuePair<string, object[]>(name, args));
            }
        }

        /// <summary>
        /// Each callback stores its arguments in parameter order, the order Text joins them in for
        /// the expected strings.
        /// </summary>
        public void onPlugged(bool isPlugged, string portName) { Add(new object[] { isPlugged, portName }); }
        public void onNativeReceived(byte[] data) { Add(new object[] { data }); }
        public void onSuccessReceived(byte[] data, int cmdCode) { Add(new object[] { data, cmdCode }); }
        public void onFailureReceived(byte[] errCode) { Add(new object[] { errCode }); }
        public void onReaderInfoReceived(byte[] info) { Add(new object[] { info }); }
        public void onRegionReceived(int region) { Add(new object[] { region }); }
        public void onSelectParamReceived(int target, int action, int memBank, long pointer, int length, int truncate, byte[] mask) { Add(new object[] { target, action, memBank, pointer, length, truncate, mask }); }
        public void onQueryParamReceived(int dr, int m, int trext, int sel, int session, int target, int q) { Add(new object[] { dr, m, trext, sel, session, target, q }); }
        public void onChannelReceived(int ch, int chOffset) { Add(new object[] { ch, chOffset }); }
        public void onFhLbtParamReceived(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw) { Add(new object[] { rTime, iTime, csTime, rfLevel, fh, lbt, cw }); }
        public void onTxPowerLevelReceived(int minOP, int curOP, int maxOP) { Add(new object[] { minOP, curOP, maxOP }); }
        public void onGainModeReceived(int nGainMode) { Add(new object[] { nGainMode }); }
        public void onTagMemoryReceived(int wordCnt, byte[] data) { Add(new object[] { wordCnt, data }); }
        public void onTagMemoryLongReceived(int memBank, int startAddr, int wordCnt, byte[] data) { Add(new object[] { memBank, startAddr, wordCnt, data }); }
        public void onSessionReceived(int session) { Add(new object[] { session }); }
        public void onFHTableReceived(int tblSize, byte[] table) { Add(new object[] { tblSize, table }); }
        public void onModulationReceived(int blf, int rxMod, int dr) { Add(new object[] { blf, rxMod, dr }); }
        public void onAntiColModeReceived(int mode, int startQ, int minQ, int maxQ) { Add(new object[] { mode, startQ, minQ, maxQ }); }
        public void onTagReceived(byte[] pcEpc) { Add(new object[] { pcEpc }); }
        public void onTagWithUserReceived(byte[] pcEpc, byte[] user) { Add(new object[] { pcEpc, user }); }
        public void onTagWithRssiReceived(byte[] pcEpc, int rssi) { Add(new object[] { pcEpc, rssi }); }
        public void onTagWithTidReceived(byte[] pcEpc, byte[] tid) { Add(new object[] { pcEpc, tid }); }
        public void onFHModeReceived(int mode) { Add(new object[] { mode }); }
        public void onFHModeRefLevelReceived(int refLevel) { Add(new object[] { refLevel }); }
        public void onRSSIReceived(int rssi) { Add(new object[] { rssi }); }
        public void onGetUserSetting(DR90XUserSettings setting) { Add(new object[] { setting }); }
        public void onGetMCUVersion(byte[] bootLoaderVersion, byte[] mainVersion, byte[] modelName) { Add(new object[] { bootLoaderVersion, mainVersion, modelName }); }
        public void onGetTemperatureReceived(int temperature) { Add(new object[] { temperature }); }
        public void onEnableChannelReceived(byte[] isEnable) { Add(new object[] { isEnable }); }
    }

    /// <summary>
    /// Each test gets a fresh pty pair and listener, with the library set to a model and opened.
    /// </summary>
    public abstract class BcpTestBase : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own pair, which also sets the
        /// port name before Open.
        /// </summary>
        protected readonly PtyLink Link = new PtyLink();
        protected readonly Recorder Rec = new Recorder();
        /// <summary>
        /// The library singleton shared by every test, the reason the Bcp collection runs without
        /// parallelism.
        /// </summary>
        protected readonly BcpApi2 Api = BcpApi2.Instance;

        protected void Open(string model)
        {
            // The model selects the framing: the DR900_UST rows expect the frames Phy builds and
            // the DR90X rows those E710 builds.
            BcpModel.Instance.ChipSetModel = model;
            // The listener is set before open so the onPlugged raised by open is caught.
            this.Api.setOnBcpEventListener(this.Rec);
            Assert.True(this.Api.open());
        }

        /// <summary>
        /// A PHY frame: reply (msg 01) unless msg says otherwise.
        /// </summary>
        protected static string Phy(string cmd, string payload, string msg = "01")
        {
            payload = payload.Replace(" ", "");
            // The length is the payload's byte count in four hex digits; Phy("06", "02") gives BB
            // 01 06 0001 02 7E.
            return "BB" + msg + cmd + (payload.Length / 2).ToString("X4") + payload + "7E";
        }

        /// <summary>
        /// An E710 frame, its type byte 03 for msg 01 (reply) and 01 otherwise.
        /// </summary>
        protected static string E710(string cmd, string payload, string msg = "01")
        {
            payload = payload.Replace(" ", "");
            // The length precedes msg and cmd and counts only the payload; E710("23", "", "00")
            // gives B3B000 01 0000 00 23, eight bytes.
            return "B3B000" + (msg == "01" ? "03" : "01") + (payload.Length / 2).ToString("X4") + msg + cmd + payload;
        }

        protected static string Text(object[] args)
        {
            // A Wait that timed out gives null, shown as none so the assertion prints a readable
            // mismatch.
            if (args == null)
            {
                return "none";
            }
            // Byte arrays appear as bracketed uppercase hex, settings by their Region alone,
            // anything else through Convert.ToString, so true becomes True.
            return string.Join(",", args.Select(a =>
                a is byte[] ? "[" + BitConverter.ToString((byte[])a).Replace("-", "") + "]"
                : a is DR90XUserSettings ? "Region=" + ((DR90XUserSettings)a).Region
                : Convert.ToString(a)));
        }

        /// <summary>
        /// Prefix and suffix are full: Mono marshals a char array only up to its first '\0'.
        /// </summary>
        protected static DR90XUserSettings NewSettings(byte operationMode, byte rssiTrackingEn, byte region)
        {
            DR90XUserSettings s = new DR90XUserSettings();
            s.prefix = "ABCDEFGH".ToCharArray();
            s.suffix = "abcdefgh".ToCharArray();
            // Reserved gets 178 zero bytes, so every array field holds a value before the struct
            // is marshaled.
            s.Reserved = new byte[178];
            s.OperationMode = operationMode;
            s.RssiTrackingEn = rssiTrackingEn;
            s.Region = region;
            return s;
        }

        protected static string Settings(byte operationMode, byte rssiTrackingEn, byte region)
        {
            DR90XUserSettings s = NewSettings(operationMode, rssiTrackingEn, region);
            // Marshal.SizeOf gives the native layout size, and the struct is copied out byte for
            // byte; the hex then serves as the settings payload in requests and replies.
            byte[] bytes = new byte[Marshal.SizeOf(s)];
            IntPtr p = Marshal.AllocHGlobal(bytes.Length);
            // fDeleteOld is false because the memory was just allocated and holds no earlier
            // structure.
            Marshal.StructureToPtr(s, p, false);
            Marshal.Copy(p, bytes, 0, bytes.Length);
            Marshal.FreeHGlobal(p);
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// The callbacks other than onNativeReceived and onPlugged, as "name(values)", once count have come.
        /// </summary>
        protected string Seen(int count)
        {
            // onPlugged and onNativeReceived are left out of both the list and the count.
            Func<List<string>> seen = () => this.Rec.Calls().Where(c => c.Key != "onNativeReceived" && c.Key != "onPlugged")
                .Select(c => c.Key + "(" + Text(c.Value) + ")").ToList();
            // Waits up to three seconds for count entries, then returns all of them, including any
            // beyond count.
            PtyLink.Poll(() => seen().Count >= count);
            return string.Join(" ", seen());
        }

        /// <summary>
        /// Opens on the model, makes the call, checks the frames it sent, plays the reply and
        /// checks the callback it reaches with its values.
        /// </summary>
        protected void Exchange(string model, Func<BcpApi2, bool> call, string sent, string reply, string callback, string values)
        {
            this.Open(model);
            // The call must report success before any frame is checked.
            Assert.True(call(this.Api));
            // Spaces are stripped so half the length counts bytes.
            sent = sent.Replace(" ", "");
            Assert.Equal(sent, this.Link.Sent(sent.Length / 2));
            this.Link.Reply(reply);
            // Waits for the first call of that name; if none comes within three seconds Text gives
            // none and the assertion fails.
            Assert.Equal(values, Text(this.Rec.Wait(callback)));
        }

        public void Dispose()
        {
            // PtyLink.Dispose closes the library and stops socat.
            this.Link.Dispose();
        }
    }
}
