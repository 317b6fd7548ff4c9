/*
 * Tests how ReaderFactory picks a reader from reader_config.txt beside the test host, and how the
 * Zebra and Cydevik reader interfaces connect, hand tags to TagRead and GetReadTags, and report
 * failure. The Zebra tests point the reader at a ZebraFarEnd listening on the ReaderIP and
 * ReaderPort app settings, which the stub RFIDReader reaches over TCP. The Cydevik test talks
 * through a PtyLink on the CydevikPort setting. Each test starts and ends with no
 * reader_config.txt.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Bririmex.RFID.Console.Helpers;
using Bririmex.RFID.Console.Models;
using Cydevik.Tests;
using Xunit;

namespace Bririmex.RFID.Console.Tests
{
    /// <summary>
    /// Stands for the Zebra reader's far end: a listener on the configured address that the test
    /// types tag lines into.
    /// </summary>
    public sealed class ZebraFarEnd : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Thread accepting;
        private Socket socket;

        public ZebraFarEnd()
        {
            listener = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["ReaderIP"]),
                int.Parse(ConfigurationManager.AppSettings["ReaderPort"]));
            listener.Start();
            // Accepting runs on its own thread so the constructor can return before the reader
            // under test connects; socket is set only once a connection arrives.
            accepting = new Thread(() => socket = listener.AcceptSocket()) { IsBackground = true };
            accepting.Start();
        }

        public static ReaderConfig Config => new ReaderConfig
        {
            ReaderIP = ConfigurationManager.AppSettings["ReaderIP"],
            ReaderPort = int.Parse(ConfigurationManager.AppSettings["ReaderPort"])
        };

        public void Type(params string[] lines)
        {
            // Joining the accept thread both waits for the reader to connect and makes the
            // thread's write of socket visible here before the send.
            Assert.True(accepting.Join(5000), "the reader never connected");
            // Every line ends in a newline, because the stub only takes whole lines. All lines go
            // out in one send, which the tests rely on arriving as one batch.
            socket.Send(Encoding.ASCII.GetBytes(string.Concat(lines.Select(l => l + "\n"))));
        }

        public void Dispose()
        {
            socket?.Close();
            listener.Stop();
        }
    }

    public static class Files
    {
        /// <summary>
        /// A file the program keeps beside its executable, here the test host.
        /// </summary>
        public static string BesideExe(string name) => Path.Combine(Application.StartupPath, name);

        public static void Wait(Func<bool> done) => Assert.True(PtyLink.Poll(done, 10000));
    }

    public class ReaderTests : IDisposable
    {
        public ReaderTests()
        {
            File.Delete(Files.BesideExe("reader_config.txt"));
        }

        public void Dispose()
        {
            File.Delete(Files.BesideExe("reader_config.txt"));
        }

        [Fact]
        public void ReaderConfigFileChoosesTheReader()
        {
            var path = Files.BesideExe("reader_config.txt");
            // With no file yet, the factory answers Cydevik and writes that choice into the file.
            Assert.Equal(ReaderType.Cydevik, ReaderFactory.GetConfiguredReaderType());
            Assert.Contains("ReaderType=Cydevik", File.ReadAllLines(path));

            File.WriteAllText(path, "# ReaderType=Cydevik\nReaderType= zebra \n");
            // The value is trimmed and matched regardless of case, so " zebra " gives Zebra; an
            // unknown name such as Sick gives Cydevik.
            Assert.Equal(ReaderType.Zebra, ReaderFactory.GetConfiguredReaderType());
            File.WriteAllText(path, "ReaderType=Sick\n");
            Assert.Equal(ReaderType.Cydevik, ReaderFactory.GetConfiguredReaderType());

            ReaderFactory.SetReaderType(ReaderType.Zebra);
            Assert.Contains("ReaderType=Zebra", File.ReadAllLines(path));
            Assert.IsType<ZebraReaderInterface>(ReaderFactory.CreateReader(ZebraFarEnd.Config));
        }

        [Fact]
        public void ZebraWithoutReaderConfigFailsToCreate()
        {
            ReaderFactory.SetReaderType(ReaderType.Zebra);
            // With no ReaderConfig a Zebra reader cannot be built, and the ArgumentException comes
            // back wrapped in a plain Exception.
            var ex = Assert.Throws<Exception>(() => ReaderFactory.CreateReader());
            Assert.StartsWith("Failed to create reader:", ex.Message);
            Assert.IsType<ArgumentException>(ex.InnerException);
        }

        [Fact]
        public void ZebraTagsArriveThroughTagReadAndGetReadTags()
        {
            using (var farEnd = new ZebraFarEnd())
            {
                var reader = new ZebraReaderInterface(ZebraFarEnd.Config);
                var read = new List<TagReadData>();
                reader.TagRead += (s, t) => { lock (read) read.Add(t); };
                Assert.True(reader.Connect());
                Assert.True(reader.StartInventory());

                // One batch of 51 tags: the read notification takes 50, the 51st waits for GetReadTags.
                farEnd.Type(Enumerable.Range(1, 51).Select(i => $"E2000000000000000000{i:D4},2,-48").ToArray());
                Files.Wait(() => { lock (read) return read.Count == 50; });
                Assert.Equal("E20000000000000000000001", read[0].TagID);
                Assert.Equal(2, read[0].AntennaID);
                Assert.Equal(-48, read[0].RSSI);
                Assert.Equal("E20000000000000000000051", reader.GetReadTags().Single().TagID);

                Assert.True(reader.StopInventory());
                // Inventory is stopped, so the stub drops this line; the sleep gives its read
                // thread time to take the line before the buffer is checked for emptiness.
                farEnd.Type("E20000000000000000009999");
                Thread.Sleep(300);
                Assert.Empty(reader.GetReadTags());
                Assert.True(reader.Disconnect());
                Assert.False(reader.IsConnected);
            }
        }

        [Fact]
        public void ZebraConnectWhereNothingListensFails()
        {
            // No ZebraFarEnd is created, so nothing listens at the configured address. Connect
            // returns false and reports through ErrorOccurred rather than throwing, and inventory
            // then cannot start.
            var reader = new ZebraReaderInterface(ZebraFarEnd.Config);
            string error = null;
            reader.ErrorOccurred += (s, e) => error = e;
            Assert.False(reader.Connect());
            Assert.StartsWith("Zebra connection failed:", error);
            Assert.False(reader.StartInventory());
        }

        [Fact]
        public void CydevikTagReportsArriveThroughTagRead()
        {
            // With reader_config.txt deleted, the factory builds the Cydevik reader. Its first
            // Connect fails because the PtyLink that backs CydevikPort does not exist yet.
            var reader = ReaderFactory.CreateReader();
            Assert.IsType<CydevikReaderInterface>(reader);
            string error = null;
            reader.ErrorOccurred += (s, e) => error = e;
            Assert.False(reader.Connect());
            Assert.StartsWith("Cydevik connection failed:", error);

            using (var link = new PtyLink(ConfigurationManager.AppSettings["CydevikPort"]))
            {
                var read = new List<TagReadData>();
                reader.TagRead += (s, t) => { lock (read) read.Add(t); };
                Assert.True(reader.Connect());
                Assert.True(reader.StartInventory());
                Assert.Equal("01", link.Sent(8).Substring(14, 2));

                // E710 tag report: count of EPC bytes, then PC and EPC.
                link.Reply("B3B0000100 0F 00 03 0C 3000 E20000000000000000000003");
                Files.Wait(() => { lock (read) return read.Count == 1; });
                Assert.Equal("E20000000000000000000003", read[0].TagID);
                Assert.Equal("E20000000000000000000003", reader.GetReadTags().Single().TagID);

                Assert.True(reader.Disconnect());
                // Disconnect is expected to leave the shared BcpApi2 instance closed.
                Assert.False(BcpApi2IsOpen());
            }
        }

        private static bool BcpApi2IsOpen() => Cydevik.Bcp.BcpApi2.Instance.isOpened();
    }
}
