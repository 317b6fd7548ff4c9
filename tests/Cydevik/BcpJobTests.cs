/*
 * Drives BcpApi2, opened on one end of a pseudo-terminal pair, through whole jobs and checks both
 * directions of each: the exact request bytes the library writes, then, once a reply frame is
 * played back, the callback the Recorder catches and its arguments rendered as text. Most cases
 * are rows of six values fed to three theories, each handing them to the shared Exchange helper in
 * BcpTestBase, so a new case is one Row line. Frames are built with the Phy and E710 helpers, so
 * the hex written here is only command, payload and msg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cydevik.Bcp;
using Xunit;

namespace Cydevik.Tests
{
    /// <summary>
    /// The jobs a program does with the reader, each through BcpApi2 on a pty standing for the
    /// reader's port: the request frames sent, the reply frames played back, the callbacks reached.
    /// </summary>
    [Collection("Bcp")]
    public class BcpJobTests : BcpTestBase
    {
        /// <summary>
        /// Six bytes used as the tag's EPC in requests and reports; as hex it is concatenated into
        /// frames, and PtyLink.Hex turns it into the byte array the memory calls take.
        /// </summary>
        private const string EPC = "1000E2001234";

        /// <summary>
        /// MemberData rows are bound to theory parameters by position, so this order must stay the
        /// same as the theories' parameter lists: model, call, sent, reply, callback, values.
        /// </summary>
        private static object[] Row(string model, Func<BcpApi2, bool> call, string sent, string reply, string callback, string values)
        {
            return new object[] { model, call, sent, reply, callback, values };
        }

        [Fact]
        public void OpenAndClose_ReportPluggedAndLibraryVersion()
        {
            // The listener is set before open, so the onPlugged raised by open is recorded; Open
            // sets the same Recorder again.
            this.Api.setOnBcpEventListener(this.Rec);
            Assert.Null(this.Api.getRFIDLibraryVersion());

            this.Open("DR90X");
            Assert.True(this.Api.isOpened());
            // Text renders the bool as True, so the plugged event reads as True plus end A of the
            // pair, the port the library was pointed at.
            Assert.Equal("True," + this.Link.PortA, Text(this.Rec.Wait("onPlugged")));
            Assert.Equal("1.5.5", this.Api.getRFIDLibraryVersion());

            this.Api.close();
            Assert.False(this.Api.isOpened());
            // Close raises a second onPlugged; only the names are checked, not that call's
            // arguments.
            Assert.Equal(new[] { "onPlugged", "onPlugged" }, this.Rec.Names());
            Assert.Null(this.Api.getRFIDLibraryVersion());
        }

        [Fact]
        public void Inventory_StartsStopsAndReportsTags()
        {
            this.Open("DR90X");
            // The DR90X settings come first, with operation mode and RSSI tracking both 0, which
            // the report at the end relies on to reach plain onTagReceived rather than the TID,
            // user or RSSI callback.
            this.Api.GetUserSetting();
            this.Link.Reply(E710("69", "00" + Settings(0, 0, 0)));
            Assert.NotNull(this.Rec.Wait("onGetUserSetting"));

            Assert.True(this.Api.startReadTags(5, 2, 1));
            Assert.True(this.Api.startReadTagsWithRssi(5, 2, 1));
            Assert.True(this.Api.startReadTagsWithTid(5, 2, 1));
            Assert.True(this.Api.startReadTagsWithUser(0x10, 2, 0x11223344));
            Assert.True(this.Api.stopReadTags());
            // The arguments 5, 2 and 1 as three 32-bit big-endian words, the payload of every
            // start call that takes them.
            string stop = "000000050000000200000001";
            // Link.Sent holds every byte written since the pair opened, so the expected bytes
            // start with the settings request and follow the calls in order: the plain and RSSI
            // starts both send 01, the TID start sends A4, the user start sends A2 with 0x10, 2
            // and 0x11223344 as one, one and four bytes, and stop sends 02 with no payload.
            string sent = E710("69", "", "00") + E710("01", stop, "00") + E710("01", stop, "00") + E710("A4", stop, "00")
                + E710("A2", "10 02 11223344", "00") + E710("02", "", "00");
            // Two hex digits per byte, so half the string length is the byte count to wait for.
            Assert.Equal(sent, this.Link.Sent(sent.Length / 2));

            // The expected result shows the callback gets the EPC bytes alone, not the bytes
            // around them in the report.
            this.Link.Reply(E710("03", "04" + EPC + "18FC 33445566778899 02 ABCD"));
            Assert.Equal("[" + EPC + "]", Text(this.Rec.Wait("onTagReceived")));
        }

        /// <summary>
        /// DR900_UST rows expect PHY frames and DR90X rows E710 frames, so the same call maps to
        /// different commands and payloads per model; getChannel's 0A01 reads as 10 and 1, and
        /// getModulation's 0140 as 320.
        /// </summary>
        public static IEnumerable<object[]> RadioRows()
        {
            yield return Row("DR900_UST", a => a.getRegion(), Phy("06", "", "00"), Phy("06", "02"), "onRegionReceived", "2");
            yield return Row("DR900_UST", a => a.getChannel(), Phy("11", "", "00"), Phy("11", "0A01"), "onChannelReceived", "10,1");
            // On DR900_UST a gain-mode frame with 00 goes out before the power frame, whose 00FA
            // is 250; only the power reply is played, and it reaches onNativeReceived with its
            // payload.
            yield return Row("DR900_UST", a => a.setOutputPowerLevel(250), Phy("66", "00", "00") + Phy("16", "00FA", "00"), Phy("16", "00"), "onNativeReceived", "[00]");
            yield return Row("DR900_UST", a => a.getOutputPowerLevel(), Phy("15", "", "00"), Phy("15", "00C8 00FA 012C"), "onTxPowerLevelReceived", "200,250,300");
            // Where onSuccessReceived is expected, its second value is the command byte in
            // decimal: 0x66 is 102 here, as 0x24 is 36 and 0x41 is 65 in the DR90X rows.
            yield return Row("DR900_UST", a => a.setGainMode(1), Phy("66", "01", "00"), Phy("66", "00"), "onSuccessReceived", "[00],102");
            yield return Row("DR900_UST", a => a.getGainMode(), Phy("67", "", "00"), Phy("67", "01"), "onGainModeReceived", "1");
            yield return Row("DR900_UST", a => a.getSession(), Phy("2E", "", "00"), Phy("2E", "02"), "onSessionReceived", "2");
            // 0xDEB8 is 1|10|1|11|10|1|0111|000 in binary, the seven values 1, 2, 1, 3, 2, 1, 7
            // packed from the top bit down; getQueryParam reads the same word back to the same
            // values, while DR90X sends them as seven separate bytes.
            yield return Row("DR900_UST", a => a.setQueryParam(1, 2, 1, 3, 2, 1, 7), Phy("0E", "DEB8", "00"), Phy("0E", "00"), "onNativeReceived", "[00]");
            yield return Row("DR900_UST", a => a.getQueryParam(), Phy("0D", "", "00"), Phy("0D", "DEB8"), "onQueryParamReceived", "1,2,1,3,2,1,7");
            // Four 16-bit values (0x10, 0x20, 0x30, 0x40) then three single bytes; the getter's
            // reply reuses these bytes and expects the same seven numbers.
            yield return Row("DR900_UST", a => a.setFhLbtParam(16, 32, 48, 64, 1, 0, 1), Phy("14", "0010002000300040 010001", "00"), Phy("14", "00"), "onNativeReceived", "[00]");
            yield return Row("DR900_UST", a => a.getFhLbtParam(), Phy("13", "", "00"), Phy("13", "0010002000300040 010001"), "onFhLbtParamReceived", "16,32,48,64,1,0,1");
            yield return Row("DR900_UST", a => a.getFHTable(), Phy("30", "", "00"), Phy("30", "03 0A0B0C"), "onFHTableReceived", "3,[0A0B0C]");
            yield return Row("DR900_UST", a => a.getFHMode(), Phy("E5", "", "00"), Phy("E5", "01"), "onFHModeReceived", "1");
            yield return Row("DR900_UST", a => a.getFHModeRefLevel(), Phy("E7", "", "00"), Phy("E7", "64"), "onFHModeRefLevelReceived", "100");
            yield return Row("DR900_UST", a => a.getModulation(), Phy("32", "", "00"), Phy("32", "0140 02 01"), "onModulationReceived", "320,2,1");
            yield return Row("DR900_UST", a => a.getAntiColMode(), Phy("34", "", "00"), Phy("34", "01 04 02 08"), "onAntiColModeReceived", "1,4,2,8");
            // 0x4D is 010|011|01 in binary, giving target 2, action 3 and memory bank 1; then a
            // 32-bit pointer 0x20 (32), length 0x10 (16), truncate 0 and the mask E200.
            yield return Row("DR900_UST", a => a.getSelectParam(), Phy("0B", "", "00"), Phy("0B", "4D 00000020 10 00 E200"), "onSelectParamReceived", "2,3,1,32,16,0,[E200]");
            yield return Row("DR90X", a => a.setRegion(2), E710("24", "00000002", "00"), E710("24", "00"), "onSuccessReceived", "[00],36");
            // DR90X replies carry a status byte 00 before the value, here a 32-bit region of 2.
            yield return Row("DR90X", a => a.getRegion(), E710("23", "", "00"), E710("23", "00 000000 02"), "onRegionReceived", "2");
            // 910 is 0x38E, sent as one 32-bit word.
            yield return Row("DR90X", a => a.setChannel(910, 0), E710("41", "0000038E", "00"), E710("41", "00"), "onSuccessReceived", "[00],65");
            yield return Row("DR90X", a => a.getChannel(), E710("40", "", "00"), E710("40", "00 0000038E"), "onChannelReceived", "910,0");
            // A frame with command 76 and 00 goes first; the power frame carries 0x9C4, which is
            // 2500, a hundred times the argument, and the getter's reply lists 500, 2500 and 3000
            // as 32-bit words.
            yield return Row("DR90X", a => a.setOutputPowerLevel(25), E710("76", "00", "00") + E710("05", "000009C4", "00"), E710("05", "00"), "onSuccessReceived", "[00],5");
            yield return Row("DR90X", a => a.getOutputPowerLevel(), E710("04", "", "00"), E710("04", "00 000001F4 000009C4 00000BB8"), "onTxPowerLevelReceived", "500,2500,3000");
            yield return Row("DR90X", a => a.getSession(), E710("14", "", "00"), E710("14", "00 000000 03"), "onSessionReceived", "3");
            yield return Row("DR90X", a => a.setQueryParam(1, 2, 1, 3, 2, 1, 7), E710("70", "01020103020107", "00"), E710("70", "00"), "onSuccessReceived", "[00],112");
            yield return Row("DR90X", a => a.getQueryParam(), E710("6F", "", "00"), E710("6F", "00 01020103020107"), "onQueryParamReceived", "1,2,1,3,2,1,7");
            // Four frames go out in order (34 empty, 19 with 1, 1D with the parameters, 17 with
            // 3), yet only the reply to 1D is played, and its callback carries 0x1D as 29.
            yield return Row("DR90X", a => a.setSelectParam(1, 2, 1, 0x20, 16, 0, new byte[] { 0xE2, 0x00 }),
                E710("34", "", "00") + E710("19", "00000001", "00") + E710("1D", "00 01 02 01 0000 0020 10 00 E200", "00") + E710("17", "00000003", "00"),
                E710("1D", "00"), "onSuccessReceived", "[00],29");
            yield return Row("DR90X", a => a.getSelectParam(), E710("1C", "00", "00"), E710("1C", "00 00 01 02 01 00000020 10 00 E200"), "onSelectParamReceived", "1,2,1,32,16,0,[E200]");
            // After the status byte the reply holds one byte, 01, which lands as the sixth of the
            // seven values; the other six come out as 0.
            yield return Row("DR90X", a => a.getFhLbtParam(), E710("44", "", "00"), E710("44", "00 01"), "onFhLbtParamReceived", "0,0,0,0,0,1,0");
            yield return Row("DR90X", a => a.getFHTable(), E710("79", "", "00"), E710("79", "00 03 0A0B0C"), "onFHTableReceived", "3,[0A0B0C]");
            yield return Row("DR90X", a => a.getFHMode(), E710("7C", "", "00"), E710("7C", "00 01"), "onFHModeReceived", "1");
            yield return Row("DR90X", a => a.getFHModeRefLevel(), E710("71", "", "00"), E710("71", "00 64"), "onFHModeRefLevelReceived", "100");
            yield return Row("DR90X", a => a.getModulation(), E710("73", "", "00"), E710("73", "00 0140 02 01"), "onModulationReceived", "320,2,1");
            yield return Row("DR90X", a => a.getAntiColMode(), E710("77", "", "00"), E710("77", "00 01 04 02 08"), "onAntiColModeReceived", "1,4,2,8");
            yield return Row("DR90X", a => a.getGainMode(), E710("75", "", "00"), E710("75", "00 01"), "onGainModeReceived", "1");
            // setRfCw(0) sends 1B with no payload; the 0xFF case, which first asks for the
            // channel, is covered in BcpRuleTests.
            yield return Row("DR90X", a => a.setRfCw(0), E710("1B", "", "00"), E710("1B", "00"), "onSuccessReceived", "[00],27");
        }

        [Theory]
        [MemberData(nameof(RadioRows))]
        public void RadioSettings_SendAndParse(string model, Func<BcpApi2, bool> call, string sent, string reply, string callback, string values)
        {
            this.Exchange(model, call, sent, reply, callback, values);
        }

        /// <summary>
        /// head is the prefix the PHY memory commands share: the first argument as four bytes (0
        /// here; killTag puts 0x12345678 there), then 00 06, the EPC's six bytes as a two-byte
        /// count, then the EPC.
        /// </summary>
        public static IEnumerable<object[]> MemoryRows()
        {
            byte[] epc = PtyLink.Hex(EPC);
            string head = "00000000 00 06" + EPC;
            // The read asks for bank 3, start 0000 and count 0002, and expects the four reply
            // bytes reported as 2 words.
            yield return Row("DR900_UST", a => a.readFromTagMemory(0, epc, 3, 0, 2), Phy("29", head + "03 0000 0002", "00"), Phy("29", "11223344"), "onTagMemoryReceived", "2,[11223344]");
            yield return Row("DR900_UST", a => a.readFromTagMemoryLong(0, epc, 3, 0, 2), Phy("2A", head + "03 0000 0002", "00"), Phy("2A", "0002 02 11223344"), "onTagMemoryLongReceived", "1,2,2,[11223344]");
            // The write count 0002 is the four data bytes as 16-bit words; BlockwriteToTagMemory
            // sends the same layout under command 47.
            yield return Row("DR900_UST", a => a.writeToTagMemory(0, epc, 3, 0, PtyLink.Hex("11223344")), Phy("46", head + "03 0000 0002 11223344", "00"), Phy("46", "00"), "onNativeReceived", "[00]");
            yield return Row("DR900_UST", a => a.BlockwriteToTagMemory(0, epc, 3, 0, PtyLink.Hex("11223344")), Phy("47", head + "03 0000 0002 11223344", "00"), Phy("47", "00"), "onNativeReceived", "[00]");
            yield return Row("DR900_UST", a => a.killTag(0x12345678, epc, 1), Phy("65", "12345678 00 06" + EPC + "01", "00"), Phy("65", "00"), "onNativeReceived", "[00]");
            yield return Row("DR900_UST", a => a.lockTagMemory(0, epc, 0x0A0B0C), Phy("82", head + "0A0B0C", "00"), Phy("82", "00"), "onSuccessReceived", "[00],130");
            // On DR90X the EPC goes out alone first under A5, led by its length 06, and the read
            // follows as a second frame; the reply played back is command 29, not 25.
            yield return Row("DR90X", a => a.readFromTagMemory(0, epc, 3, 0, 2), E710("A5", "06" + EPC, "00") + E710("25", "03 00000000 02 00000000", "00"), E710("29", "10 11223344"), "onTagMemoryReceived", "4,[11223344]");
            yield return Row("DR90X", a => a.writeToTagMemory(0, epc, 3, 0, PtyLink.Hex("11223344")), E710("A5", "06" + EPC, "00") + E710("26", "03 00000000 11223344 00000000", "00"), E710("29", "10"), "onSuccessReceived", "[00],41");
            // The kill argument and the 5 each go out as a 32-bit word after the A5 frame.
            yield return Row("DR90X", a => a.killTag(0xAABBCCDD, epc, 5), E710("A5", "06" + EPC, "00") + E710("28", "AABBCCDD 00000005", "00"), E710("28", "00"), "onNativeReceived", "[00]");
        }

        [Theory]
        [MemberData(nameof(MemoryRows))]
        public void TagMemory_SendAndParse(string model, Func<BcpApi2, bool> call, string sent, string reply, string callback, string values)
        {
            this.Exchange(model, call, sent, reply, callback, values);
        }

        public static IEnumerable<object[]> MaintenanceRows()
        {
            // Three 32-byte blocks of 01, 02 and 03, 96 bytes in all.
            string versions = string.Concat(Enumerable.Repeat("01", 32)) + string.Concat(Enumerable.Repeat("02", 32)) + string.Concat(Enumerable.Repeat("03", 32));
            // 64 hex digits are 32 bytes, so parsed is the reply split into the three arrays
            // onGetMCUVersion receives, in the order of its parameters.
            string parsed = "[" + versions.Substring(0, 64) + "],[" + versions.Substring(64, 64) + "],[" + versions.Substring(128) + "]";
            yield return Row("DR90X", a => a.GetUserSetting(), E710("69", "", "00"), E710("69", "00" + Settings(0, 0, 5)), "onGetUserSetting", "Region=5");
            // The request payload is the marshaled settings struct from the same helper as the
            // GetUserSetting reply; onSuccessReceived gets the whole reply frame, header included,
            // with 0x68 as 104.
            yield return Row("DR90X", a => a.SetUserSetting(NewSettings(0, 0, 5)),
                E710("68", Settings(0, 0, 5), "00"), E710("68", "00"), "onSuccessReceived", "[B3B0000300010168" + "00],104");
            // DR90X puts the status byte 00 before the 96 bytes and DR900_UST sends them bare;
            // both must give the same three arrays.
            yield return Row("DR90X", a => a.GetMCUVersion(), E710("6A", "", "00"), E710("6A", "00" + versions), "onGetMCUVersion", parsed);
            yield return Row("DR900_UST", a => a.GetMCUVersion(), Phy("6A", "", "00"), Phy("6A", versions), "onGetMCUVersion", parsed);
            yield return Row("DR90X", a => a.FactoryReset(), E710("6B", "", "00"), E710("6B", "00"), "onSuccessReceived", "[B3B000030001016B00],107");
            // A reply typed 01 with msg 00 and no payload still reaches onSuccessReceived, again
            // with the whole frame as data.
            yield return Row("DR90X", a => a.FactoryReset(), E710("6B", "", "00"), E710("6B", "", "00"), "onSuccessReceived", "[B3B000010000006B],107");
            // 0x23 is 35 on both models.
            yield return Row("DR90X", a => a.getTemperature(), E710("B7", "", "00"), E710("B7", "00 23"), "onGetTemperatureReceived", "35");
            yield return Row("DR900_UST", a => a.getTemperature(), Phy("B7", "", "00"), Phy("B7", "23"), "onGetTemperatureReceived", "35");
            // The DR90X request is A0 and the played reply A1; FC18 read as signed 16 bits is
            // -1000 and the expected value is -100, while the DR900_UST row expects FF9C as the
            // unsigned 65436.
            yield return Row("DR90X", a => a.getRSSI(), E710("A0", "", "00"), E710("A1", "FC18"), "onRSSIReceived", "-100");
            yield return Row("DR900_UST", a => a.getRSSI(), Phy("C5", "", "00"), Phy("C5", "FF9C"), "onRSSIReceived", "65436");
            yield return Row("DR900_UST", a => a.getReaderInfo(1), Phy("03", "01", "00"), Phy("03", "44523930"), "onReaderInfoReceived", "[44523930]");
            yield return Row("DR90X", a => a.getEnableChannel(), E710("36", "", "00"), E710("36", "00 01 0F0F0F0F"), "onEnableChannelReceived", "[0F0F0F0F]");
            yield return Row("DR900_UST", a => a.updateRegistry(1), Phy("D2", "", "00"), Phy("D2", "00"), "onSuccessReceived", "[00],210");
            // nativeBcp takes a complete frame, and the row expects it written unchanged.
            yield return Row("DR900_UST", a => a.nativeBcp(PtyLink.Hex(Phy("07", "02", "00"))), Phy("07", "02", "00"), Phy("07", "00"), "onNativeReceived", "[00]");
        }

        [Theory]
        [MemberData(nameof(MaintenanceRows))]
        public void Maintenance_SendAndParse(string model, Func<BcpApi2, bool> call, string sent, string reply, string callback, string values)
        {
            this.Exchange(model, call, sent, reply, callback, values);
        }
    }
}
