/*
 * Checks the rules below the jobs by opening BcpApi2 on the pty pair from BcpTestBase and feeding
 * it raw reply bytes: frames split across reads, joined in one read or surrounded by stray bytes;
 * the user settings that decide which tag callback a report reaches; a zero-word read refused
 * before anything is sent; failure frames; and two calls made from different threads. Results are
 * compared as the Seen text, which lists callbacks other than onNativeReceived and onPlugged in
 * arrival order.
 */
using System.Threading;
using Cydevik.Bcp;
using Xunit;

namespace Cydevik.Tests
{
    /// <summary>
    /// The rules the jobs rest on: cutting the byte stream into frames, the frame length, the
    /// branches tag reports take, the no-tag answer to an empty read and the failure frames.
    /// </summary>
    [Collection("Bcp")]
    public class BcpRuleTests : BcpTestBase
    {
        private const string EPC = "1000E2001234";

        /// <summary>
        /// Chunks separated by '|' reach the port in separate reads.
        /// </summary>
        [Theory]
        [InlineData("DR900_UST", "BB010600|01027E", "onRegionReceived(2)")]
        [InlineData("DR90X", "B3B0000300050123|0000000002", "onRegionReceived(2)")]
        [InlineData("DR900_UST", "BB01060001027EBB01060001037E", "onRegionReceived(2) onRegionReceived(3)")]
        [InlineData("DR900_UST", "00FF BB0106000102 00 BB01060001027E", "onRegionReceived(2)")]
        [InlineData("DR90X", "{settings}B3B0000300050123000000000 2", "onGetUserSetting(Region=5) onRegionReceived(2)")]
        public void Frames_AreCutWholeFromTheStream(string model, string chunks, string expected)
        {
            this.Open(model);
            chunks = chunks.Replace("{settings}", E710("69", "00" + Settings(0, 0, 5)));
            foreach (string chunk in chunks.Split('|'))
            {
                this.Link.Reply(chunk);
                // The pause keeps each chunk in its own read on end A; without it the pty could
                // hand both chunks over at once and the split would go untested.
                Thread.Sleep(200);
            }
            // One callback is awaited per space-separated entry of the expected text.
            Assert.Equal(expected, this.Seen(expected.Split(' ').Length));
        }

        [Theory]
        [InlineData("DR90X", 0, 0, "03", "04" + EPC + "18FC 33445566778899 02 ABCD", "onTagReceived([" + EPC + "])")]
        [InlineData("DR90X", 160, 0, "03", "04" + EPC + "18FC 33445566778899 02 ABCD", "onTagWithTidReceived([" + EPC + "],[ABCD])")]
        [InlineData("DR90X", 1, 0, "03", "04" + EPC + "18FC 33445566778899 02 ABCD", "onTagWithUserReceived([" + EPC + "],[ABCD])")]
        [InlineData("DR90X", 0, 1, "03", "04" + EPC + "18FC 33445566778899 02 ABCD", "onTagWithRssiReceived([" + EPC + "],-100)")]
        [InlineData("DR900_UST", 0, 0, "22", EPC, "onTagReceived([" + EPC + "])")]
        [InlineData("DR900_UST", 0, 0, "23", EPC + "64640000", "onTagWithRssiReceived([" + EPC + "],-19)")]
        [InlineData("DR900_UST", 0, 0, "24", "AAAAAA" + EPC + "18FC 00000000", "onTagWithUserReceived([" + EPC + "],[18FC])")]
        [InlineData("DR900_UST", 0, 0, "25", EPC + "ABCD", "onTagWithTidReceived([" + EPC + "],[ABCD])")]
        public void TagReports_ReachTheCallbackTheSettingsSelect(string model, byte operationMode, byte rssiTrackingEn, string cmd, string report, string expected)
        {
            this.Open(model);
            // On DR90X the settings reply adds an onGetUserSetting entry first, so the tag
            // callback is the second one awaited.
            int seen = 1;
            if (model == "DR90X")
            {
                this.Api.GetUserSetting();
                // Operation mode 160 selects the TID callback, 1 the user callback, and RSSI
                // tracking 1 the RSSI callback, with identical report bytes in each row.
                this.Link.Reply(E710("69", "00" + Settings(operationMode, rssiTrackingEn, 0)));
                this.Seen(seen++);
            }
            // On DR900_UST the command byte alone, 22 to 25, picks the callback, with no settings
            // request.
            this.Link.Reply(model == "DR90X" ? E710(cmd, report) : Phy(cmd, report));
            // Both sides get a leading space so the match covers the whole last entry, not the
            // tail of a longer name.
            Assert.EndsWith(" " + expected, " " + this.Seen(seen));
        }

        [Theory]
        [InlineData("DR90X")]
        [InlineData("DR900_UST")]
        public void EmptyRead_AnswersNoTagWithoutSending(string model)
        {
            this.Open(model);
            Assert.False(this.Api.readFromTagMemory(0, PtyLink.Hex(EPC), 3, 0, 0));
            Assert.Equal("onSuccessReceived([80],41)", this.Seen(1));
            // The pause gives any written frame time to reach end B, so a zero count means nothing
            // was sent rather than nothing yet arrived.
            Thread.Sleep(200);
            Assert.Equal(0, this.Link.PendingSent);
        }

        [Theory]
        [InlineData("DR900_UST", "BB01FF0003010203 7E", "onFailureReceived([03])")]
        [InlineData("DR900_UST", "BB01FF00010A 7E", "onFailureReceived([0A])")]
        [InlineData("DR90X", "B3B00003000201FF 0102", "onFailureReceived([0102])")]
        [InlineData("DR90X", "B3B000030001010102", "onFailureReceived([02])")]
        public void FailureFrames_ReachOnFailureReceived(string model, string frame, string expected)
        {
            this.Open(model);
            this.Link.Reply(frame);
            Assert.Equal(expected, this.Seen(1));
        }

        /// <summary>
        /// Reading the enabled channels on one thread must leave select parameters settable
        /// from another (it once kept a lock the other thread then failed on).
        /// </summary>
        [Fact]
        public void EnabledChannels_ThenSelectParamFromAnotherThread()
        {
            this.Open("DR90X");
            // No reply is played for the channel request, so the thread ends on the call alone;
            // only after Join is setSelectParam made from the test thread.
            Thread other = new Thread(() => this.Api.getEnableChannel());
            other.Start();
            other.Join();
            Assert.True(this.Api.setSelectParam(1, 2, 1, 0x20, 16, 0, new byte[] { 0xE2, 0x00 }));
        }

        /// <summary>
        /// The carrier with RSSI tracking waits for the channel the reader reports and sends that one.
        /// </summary>
        [Fact]
        public void CarrierWithTracking_SendsTheChannelTheReaderReports()
        {
            this.Open("DR90X");
            bool started = false;
            // The call waits for the channel reply, so it runs on its own thread while the test
            // plays the reader.
            Thread caller = new Thread(() => started = this.Api.setRfCw(0xFF));
            caller.Start();
            // Eight bytes is an E710 frame with no payload.
            Assert.Equal(E710("40", "", "00"), this.Link.Sent(8));
            // 0x39A is 922; the reply is played only after the request has been seen.
            this.Link.Reply(E710("40", "00 0000039A"));
            caller.Join();
            Assert.True(started);
            // Twelve bytes: the 8-byte frame plus the 32-bit channel, sent under 1A rather than
            // the 1B used by setRfCw(0).
            Assert.Equal(E710("1A", "0000039A", "00"), this.Link.Sent(12));
        }
    }
}
