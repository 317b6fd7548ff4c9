/*
 * Gives callers one command API for two families of RFID reader modules, choosing on each call
 * between an E710 wire format and a PHY format by comparing BcpModel.Instance.ChipSetModel with
 * "DR90X". Outgoing calls pack their arguments into a payload and hand it to BcpProtocol.Instance,
 * so each bool result only reports whether sending worked. Replies come back through the
 * RxRspParsed subscription. ParseRspE710 or ParseRsp slices and decodes them by command byte and
 * calls the IBcpEvent2 listener, then the reply is re-raised as BcpPacketReceived. The static
 * BcpConst.ACCESS_MODE and the last stored user settings steer how later replies are decoded, so
 * call order matters.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;
using Cydevik.Helper;
using Cydevik.Driver;

namespace Cydevik.Bcp
{
    ///<summary>
    ///Bcp Api Base class
    ///common class implementation for applying device-specific high level API
    ///device-specific classes are inherited from this class.
    ///</summary>
    public class BcpApiBase
    {
        /// <summary>
        /// Listener for decoded replies and plug events. It stays null until setOnBcpEventListener
        /// runs, and while it is null both parsers skip all decoding and callbacks, although
        /// BcpPacketReceived is still raised.
        /// </summary>
        private IBcpEvent2 mBcpEvent2;
        /// <summary>
        /// Static, so every instance shares one mutex. setSelectEnableE710 and setSelectParamE710
        /// wait at most 100 ms for it and send their packet even when they did not get it. They
        /// release it only when ownership was actually obtained.
        /// </summary>
        private static Mutex mut = new Mutex();

        /// <summary>
        /// Last user settings decoded from a getUserSetting reply. ParseRspE710 reads its
        /// OperationMode and RssiTrackingEn to decide how each startInventory tag record is split.
        /// It holds whatever was stored last, or its default before any such reply has been parsed.
        /// </summary>
        private DR90XUserSettings DR90XUser;
        private DR900UserSetting DR900User;

        /// <summary>
        /// Static byte shared by all instances, written and read only through setIsCmdRunning and
        /// isCmdRunning, with no locking; nothing else in this class consults it.
        /// </summary>
        private static byte cmdRunningState = 0;

        /// <summary>
        /// Raised after a reply has been decoded and the listener called, with the same event args,
        /// so subscribers see any in-place change the parser made to the frame array.
        /// </summary>
        public event EventHandler<byteEventArg> BcpPacketReceived;

        /// <summary>
        /// Channel most recently decoded from an E710 getChannel reply; it is -100 only until the
        /// first such reply arrives. setRfCwE710 reads it once mChannelReceived has fired.
        /// </summary>
        private long mChannelvalue = -100;
        /// <summary>
        /// Auto-reset signal set by the E710 getChannel reply handler. setRfCwE710 resets it,
        /// requests the channel and waits on it; each Set releases one waiter and then clears
        /// itself.
        /// </summary>
        private AutoResetEvent mChannelReceived = new AutoResetEvent(false);

        /// <summary>
        /// constructor 
        /// </summary>
        protected BcpApiBase()
        {
         
            // Each instance adds its own handlers to BcpProtocol.Instance and this class never
            // removes them, so with several instances alive every reply is decoded and delivered
            // once per instance.
            BcpProtocol.Instance.RxRspParsed += new EventHandler<byteEventArg>(RxRspEventReceived) ;
            // Port closed and opened notifications are forwarded to the listener as
            // onPlugged(false, ...) and onPlugged(true, ...) by DeviceRemoved and DeviceAdded,
            // together with the event's string.
            BcpProtocol.Instance.EventPortClosed += new EventHandler<StringEventArg>(DeviceRemoved);
            BcpProtocol.Instance.EventPortOpened += new EventHandler<StringEventArg>(DeviceAdded);
        }


        /// <summary>
        /// Parse Response of not-BRTLv2 device.
        /// </summary>
        /// <param name="Data"></param>

        protected virtual void ParseRspEx(Byte[] Data)
        {
            // Fallback for PHY replies whose command byte has no case of its own. It receives the
            // whole frame, so Data[2] is the same command byte ParseRsp reads. Being protected
            // virtual, derived classes can override it to decode further commands.
            this.mBcpEvent2.onSuccessReceived(Data, Data[2]);
        }

        /// <summary>
        /// Parse Response of not-BRTLv2 device for E710 Module.
        /// </summary>
        /// <param name="Data"></param>
        protected virtual void ParseRspExE710(Byte[] Data)
        {

            // E710 counterpart of ParseRspEx, given the whole frame with the command at index 7.
            // When ParseRspE710 calls it for a frame longer than eight bytes, Data[8] has already
            // been converted by convertE710AccessErrCodeinPhy.
            this.mBcpEvent2.onSuccessReceived(Data, Data[7]);
        }

        private void RxRspEventReceived(object sender, byteEventArg e)
        {
            // Only the exact strings DR90X, DR900_UST and DR900_EUX are handled. For any other
            // ChipSetModel the reply is neither decoded nor re-raised as BcpPacketReceived.
            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                RxRspEventReceivedE710(sender, e);
            }
            else if (String.Equals(BcpModel.Instance.ChipSetModel, "DR900_UST")||
                String.Equals(BcpModel.Instance.ChipSetModel, "DR900_EUX"))
            {
                RxRspEventReceivedPHY(sender, e);
            }
        }

        // Will be used for PHY UST & PHY EUX ModelNo
        private void RxRspEventReceivedPHY(object sender, byteEventArg e)
        {
            // Decoding runs before the event is raised, so state such as DR90XUser is already
            // updated when BcpPacketReceived subscribers run.
            ParseRsp(e.Data);
            if (this.BcpPacketReceived != null)
            {
                this.BcpPacketReceived(sender, e);
            }
        }

        // Will be used for E710 & E750 ModelNo
        private void RxRspEventReceivedE710(object sender, byteEventArg e)
        {
            // For unhandled commands ParseRspE710 may overwrite e.Data[8] in place, and
            // subscribers below receive that same array.
            ParseRspE710(e.Data);
            if (this.BcpPacketReceived != null)
            {
                this.BcpPacketReceived(sender, e);
            }
        }

        /// <summary>
        /// Forwards a port-open notification to the listener as onPlugged(true, ...); without a
        /// listener it does nothing. Being public, it also works when called directly.
        /// </summary>
        public void DeviceAdded(object sender, StringEventArg e)
        {
            if (this.mBcpEvent2 != null)
            {
                this.mBcpEvent2.onPlugged(true, e.Data);
            }
        }

        public void DeviceRemoved(object sender, StringEventArg e)
        {
            if (this.mBcpEvent2 != null)
            {
                this.mBcpEvent2.onPlugged(false, e.Data);
            }
        }


        /// <summary>
        /// Replaces any earlier listener. Passing null turns off decoding in both parsers, because
        /// they check this field before touching the payload.
        /// </summary>
        public void setOnBcpEventListener(IBcpEvent2 e)
        {
            this.mBcpEvent2 = e;
        }

        /// <summary>
        /// Always returns true without looking at the port.
        /// </summary>
        public bool isOpenable()
        {
            return true;
        }

        /// <summary>
        /// for opening COM port
        /// </summary>
        public bool open()
        {
            return BcpProtocol.Instance.Open();
        }

        public bool isOpened()
        {
            return BcpProtocol.Instance.IsOpened();
        }

        public void close()
        {
            BcpProtocol.Instance.Close();
        }

        /// <summary>
        /// Decodes a PHY-format frame: command byte at index 2, payload length at index 4, payload
        /// from index 5. The raw payload goes first to onNativeReceived. The command byte then
        /// picks a specific callback, and unlisted commands go to ParseRspEx with the whole frame.
        /// </summary>
        private void ParseRsp(Byte[] Data)
        {
            Byte[] pByte = Data;
            // The length byte is capped to what the frame holds after its five header bytes. For
            // example, a 10-byte frame that claims 8 yields a 5-byte payload, so the copy below
            // stays in bounds.
            int Length = pByte[4];
            if (Length > (pByte.Length - 5))
                Length = pByte.Length - 5;

            char[] cString = new char[Length];
            UTF8Encoding.UTF8.GetDecoder().GetChars(pByte, 5, Length, cString, 0);

            // Frames shorter than seven bytes, and frames that arrive while no listener is set,
            // are dropped without any callback.
            if (Data.Length >= 7)
            {
                // The command byte comes from index 2; ParseRspEx reads the same index when given
                // the whole frame.
                Byte bCmd = pByte[2];

                if (this.mBcpEvent2 != null)
                {
                    // RcpApiByte is a fresh copy of the payload. Cases may edit it, as the
                    // read-memory error case does, without changing the frame that
                    // BcpPacketReceived later carries.
                    byte[] RcpApiByte = new Byte[Length];
                    Array.Copy(pByte, 5, RcpApiByte, 0, RcpApiByte.Length);
                    // Every reply that reaches this point is passed to onNativeReceived as raw
                    // payload, before and regardless of the command-specific callback.
                    this.mBcpEvent2.onNativeReceived(RcpApiByte);

                    switch (bCmd)
                    {
                        // Acknowledgements for these set, stop, write and kill commands produce no
                        // specific callback; the listener sees them only through onNativeReceived
                        // above.
                        case (byte)Cmd.CMD_setRegion:
                        case (byte)Cmd.CMD_PHY_setSelectParam:
                        case (byte)Cmd.CMD_PHY_setQueryParam:
                        case (byte)Cmd.CMD_setChannel:
                        case (byte)Cmd.CMD_setFhLbtParam:
                        case (byte)Cmd.CMD_setOutputPowerLevel:
                        case (byte)Cmd.CMD_setRfCW:
                        case (byte)Cmd.CMD_setFHTable:
                        case (byte)Cmd.CMD_setModulation:
                        case (byte)Cmd.CMD_setAntiColMode:
                        case (byte)Cmd.CMD_PHY_stopInventory:
                        case (byte)Cmd.CMD_PHY_WriteTagMemory:
                        case (byte)Cmd.CMD_PHY_WriteLongTagMemory:
                        case (byte)Cmd.CMD_PHY_killTag:
                            break;

                        case (byte)Cmd.CMD_getReaderInfo:
                            this.mBcpEvent2.onReaderInfoReceived(RcpApiByte);
                            break;

                        case (byte)Cmd.CMD_getRegion:
                            // The region is the first payload byte, the same single byte
                            // setRegionPHY sends.
                            this.mBcpEvent2.onRegionReceived(RcpApiByte[0]);
                            break;
                        case (byte)Cmd.CMD_getSelectParam:
                            {
                                // The first byte packs target in bits 7-5, action in bits 4-2 and
                                // memory bank in bits 1-0, the layout setSelectParamPHY builds.
                                // For example, 0x29 decodes to target 1, action 2, bank 1.
                                int target = (RcpApiByte[0] >> 5) & 0x07;
                                int action = (RcpApiByte[0] >> 2) & 0x07;
                                int memBank = (RcpApiByte[0] >> 0) & 0x03;
                                // The pointer is built big-endian from payload bytes 1 to 4, each
                                // step shifting the earlier bytes up by eight bits; bytes 00 00 00
                                // 20 give 32.
                                Int64 pointer = RcpApiByte[1];
                                pointer = ((pointer << 8) + RcpApiByte[2]);
                                pointer = ((pointer << 8) + RcpApiByte[3]);
                                pointer = ((pointer << 8) + RcpApiByte[4]);
                                int length = RcpApiByte[5];
                                // Truncate is only the top bit of byte 6, and every byte from
                                // index 7 on is treated as the mask. A payload shorter than seven
                                // bytes makes the mask allocation throw.
                                int truncate = RcpApiByte[6] >> 7;
                                byte[] mask = new byte[RcpApiByte.Length - 7];
                                Array.Copy(RcpApiByte, 7, mask, 0, mask.Length);
                                this.mBcpEvent2.onSelectParamReceived(target, action, memBank, pointer, length, truncate, mask);
                            }
                            break;
                        case (byte)Cmd.CMD_getQueryParam:
                            {
                                // Byte 0 packs dr (bit 7), m (bits 6-5), trext (bit 4), sel (bits
                                // 3-2) and session (bits 1-0). Byte 1 holds target in bit 7 and q
                                // in bits 6-3. Bytes 0x24 0x20 give dr 0, m 1, trext 0, sel 1,
                                // session 0, target 0, q 4.
                                int dr = (RcpApiByte[0] >> 7) & 0x01;
                                int m = (RcpApiByte[0] >> 5) & 0x03;
                                int trext = (RcpApiByte[0] >> 4) & 0x01;
                                int sel = (RcpApiByte[0] >> 2) & 0x03;
                                int session = (RcpApiByte[0] >> 0) & 0x03;
                                int target = (RcpApiByte[1] >> 7) & 0x01;
                                int q = (RcpApiByte[1] >> 3) & 0x0F;
                                this.mBcpEvent2.onQueryParamReceived(dr, m, trext, sel, session, target, q);
                            }
                            break;
                        case (byte)Cmd.CMD_getChannel:
                            // Channel and offset arrive as two single bytes, the same pair
                            // setChannelPHY sends.
                            this.mBcpEvent2.onChannelReceived(RcpApiByte[0], RcpApiByte[1]);
                            break;
                        case (byte)Cmd.CMD_getFhLbtParam:
                            {
                                // Four 16-bit big-endian values fill bytes 0-7, followed by three
                                // single-byte flags at 8-10; for example, bytes 01 F4 give rTime
                                // 500. The payload must hold at least eleven bytes.
                                int rTime = RcpApiByte[0];
                                rTime = ((rTime << 8) + RcpApiByte[1]);
                                int iTime = RcpApiByte[2];
                                iTime = ((iTime << 8) + RcpApiByte[3]);
                                int csTime = RcpApiByte[4];
                                csTime = ((csTime << 8) + RcpApiByte[5]);
                                int rfLevel = RcpApiByte[6];
                                rfLevel = ((rfLevel << 8) + RcpApiByte[7]);
                                int fh = RcpApiByte[8];
                                int lbt = RcpApiByte[9];
                                int cw = RcpApiByte[10];
                                this.mBcpEvent2.onFhLbtParamReceived(rTime, iTime, csTime, rfLevel, fh, lbt, cw);
                            }
                            break;
                        case (byte)Cmd.CMD_getOutputPowerLevel:
                            {

                                // Minimum, current and maximum power are 16-bit big-endian pairs
                                // at bytes 0-1, 2-3 and 4-5; bytes 00 82 give 130.
                                int minOP = RcpApiByte[0];
                                minOP = ((minOP << 8) + RcpApiByte[1]);
                                int curOP = RcpApiByte[2];
                                curOP = ((curOP << 8) + RcpApiByte[3]);
                                int maxOP = RcpApiByte[4];
                                maxOP = ((maxOP << 8) + RcpApiByte[5]);

                                //R2000 R1000  130 ~ 200  200 ~ 270
                                if (curOP == 130 && maxOP == 200)
                                {
                                    // Both checks rewrite the reported pair. (130, 200) becomes
                                    // current 130 and max 270, and (200, 270) also becomes current
                                    // 130 and max 270. The first rewrite cannot trigger the
                                    // second, because current stays 130.
                                    maxOP = 270; // hardcoding to reduce expose
                                }

                                if (curOP == 200 && maxOP == 270)
                                {
                                    curOP = 130; // hardcoding to reduce expose
                                }
                              

                                this.mBcpEvent2.onTxPowerLevelReceived(minOP, curOP, maxOP);
                            }
                            break;
                        case (byte)Cmd.CMD_getGainMode:
                            this.mBcpEvent2.onGainModeReceived(RcpApiByte[0]);
                            break;
                        case (byte)Cmd.CMD_PHY_ReadTagMemory:
                            {
                                // A one-byte payload is an error code. It is converted by
                                // BcpConst.convertPHYAccessErrCodeinPhy and reported through
                                // onSuccessReceived with the command byte. readFromTagMemory's
                                // zero-length path builds exactly such a frame.
                                if (RcpApiByte.Length == 1)                      /// rcpApi Retry
                                {
                                    RcpApiByte[0] = BcpConst.convertPHYAccessErrCodeinPhy(RcpApiByte[0]);
                                    this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                                }
                                else
                                {
                                    // Longer payloads are tag data. The first argument is the word
                                    // count, the byte length shifted right once, so 8 bytes report
                                    // 4 words.
                                    this.mBcpEvent2.onTagMemoryReceived(RcpApiByte.Length >> 1, RcpApiByte);
                                }
                            }
                            break;

                        case (byte)Cmd.CMD_PHY_ReadLongTagMemory:
                            {
                                int MemoryBank;
                                int StrtAdd;
                                int NumberOfWords;
                                byte[] Memdata;

                                // The layout is start address (bytes 0-1, big-endian), word count
                                // (byte 2), then data, and the bank is reported as 1 whatever was
                                // requested. For example, 00 02 03 followed by six bytes gives
                                // address 2, 3 words and 6 data bytes.
                                if (RcpApiByte.Length > 1)
                                {
                                    MemoryBank = 1;
                                    StrtAdd = RcpApiByte[0];
                                    StrtAdd = (StrtAdd << 8) + RcpApiByte[1];
                                    NumberOfWords = RcpApiByte[2];
                                    Memdata = new byte[RcpApiByte.Length - 3];


                                    Array.Copy(RcpApiByte, 3, Memdata, 0, Memdata.Length);

                                    this.mBcpEvent2.onTagMemoryLongReceived(MemoryBank, StrtAdd, NumberOfWords, Memdata);
                                }
                                else
                                {
                                    // A payload of one byte or none is passed on unchanged, with
                                    // bank, address and word count all zero, so listeners can tell
                                    // this case apart by those zeros.
                                    int emptyBank = 0;
                                    int emptyAddr = 0;
                                    int emptyWords = 0;
                                    byte[] rawData = RcpApiByte;

                                    this.mBcpEvent2.onTagMemoryLongReceived(emptyBank, emptyAddr, emptyWords, rawData);
                                }

                            }
                            break;
                        case (byte)Cmd.CMD_getSession:
                            this.mBcpEvent2.onSessionReceived(RcpApiByte[0]);
                            break;
                        case (byte)Cmd.CMD_getFHTable:
                            {

                                // Byte 0 is the table length as reported, and the remaining bytes
                                // are the table; the two are not compared.
                                int fhTableLength = RcpApiByte[0];
                                Byte[] fhTable = new byte[RcpApiByte.Length - 1];
                                Array.Copy(RcpApiByte, 1, fhTable, 0, fhTable.Length);
                                this.mBcpEvent2.onFHTableReceived(fhTableLength, fhTable);
                            }
                            break;
                        case (byte)Cmd.CMD_getModulation:
                            {

                                // BLF is 16-bit big-endian in bytes 0-1, followed by rxMod and dr.
                                // setModulationPHY sends these three fields after a leading 255
                                // byte that this reply does not carry.
                                int blf = RcpApiByte[0];
                                blf = ((blf << 8) + RcpApiByte[1]);
                                int rxMod = RcpApiByte[2];
                                int dr = RcpApiByte[3];
                                this.mBcpEvent2.onModulationReceived(blf, rxMod, dr);
                            }
                            break;
                        case (byte)Cmd.CMD_getAntiColMode:
                            {

                                this.mBcpEvent2.onAntiColModeReceived(RcpApiByte[0], RcpApiByte[1], RcpApiByte[2], RcpApiByte[3]);

                            }
                            break;
                        case (byte)Cmd.CMD_startInventory:
                            this.mBcpEvent2.onTagReceived(RcpApiByte);
                            break;
                        case (byte)Cmd.CMD_startInventoryExtUser:
                            {
                                // The payload is split into a 3-byte head, a body and a 4-byte
                                // tail. The last two body bytes are user data, and the rest of the
                                // body after the head is the EPC. For 23 bytes: body 16, EPC at
                                // 3-16, user data at 17-18, and tail bytes 19-22 ignored.
                                int tailLength = 4;
                                int headLength = 3;
                                int bodyLength = RcpApiByte.Length - headLength - tailLength;
                                byte[] epcData = new byte[bodyLength - 2];
                                Array.Copy(RcpApiByte, headLength, epcData, 0, bodyLength - 2);
                                byte[] userData = new byte[2];
                                Array.Copy(RcpApiByte, headLength + bodyLength - 2, userData, 0, 2);
                                this.mBcpEvent2.onTagWithUserReceived(epcData, userData);
                            }
                            break;
                        case (byte)Cmd.CMD_startInventoryRssi:
                            { //EPC+PC+CRC(2) EPC+PC+CRC(2) RSSIq RSSIi POWERq POWERi
                                // The last four bytes are RSSI Q, RSSI I, Power Q and Power I;
                                // everything before them is passed on as PC plus EPC.
                                int count = RcpApiByte.Length;
                                int RSSIq = RcpApiByte[count - 4] & 0xff;
                                int RSSIi = RcpApiByte[count - 3] & 0xff;
                                int Powerq = RcpApiByte[count - 2] & 0xff;
                                int Poweri = RcpApiByte[count - 1] & 0xff;
                                // Each channel's level is 20*log10(raw), minus its power byte,
                                // minus 63 dB. Both levels are turned into linear amplitudes,
                                // combined as sqrt(Q^2 + I^2), converted back to dB and truncated
                                // toward zero. With both raw values 100 and both powers 0, each
                                // channel is -23 dB (amplitude 0.0708), the combined amplitude is
                                // 0.1001, and -19.99 is reported as -19.
                                double InwQ = 20 * Math.Log10(RSSIq) - Powerq - 33 - 30;
                                double OutQ = 20 * Math.Log10(RSSIi) - Poweri - 33 - 30;
                                InwQ = Math.Pow(10, InwQ / 20);
                                OutQ = Math.Pow(10, OutQ / 20);
                                int rssi = (int)(20 * Math.Log10(Math.Sqrt(Math.Pow(InwQ, 2) + Math.Pow(OutQ, 2))));
                                byte[] pcEpc = new byte[RcpApiByte.Length - 4];
                                Array.Copy(RcpApiByte, 0, pcEpc, 0, RcpApiByte.Length - 4);
                                this.mBcpEvent2.onTagWithRssiReceived(pcEpc, rssi);
                            }
                            break;
                        case (byte)Cmd.CMD_startInventoryExtTag:
                            {  // EPC+PC(2)+CRC(2)
                                // A one-byte payload carries no tag and is dropped silently, with
                                // no callback beyond onNativeReceived.
                                if (RcpApiByte.Length == 1)
                                {
                                    break;
                                }

                                // The EPC length comes from the PC's first byte via getPcEpcLength
                                // and includes the two PC bytes; everything after it is TID. With
                                // a first byte of 0x30, the first 14 bytes are EPC and the rest
                                // TID.
                                int PCLength = this.getPcEpcLength(RcpApiByte[0]);
                                byte[] EPCOnly = new byte[PCLength];
                                byte[] TidOnly = new byte[RcpApiByte.Length - PCLength];

                                Array.Copy(RcpApiByte, 0, EPCOnly, 0, EPCOnly.Length);
                                Array.Copy(RcpApiByte, EPCOnly.Length, TidOnly, 0, TidOnly.Length);

                                this.mBcpEvent2.onTagWithTidReceived(EPCOnly, TidOnly);
                            }
                            break;

                        // Added for FH extension feature for E10x
                        case (byte)Cmd.CMD_getFHMode:
                            this.mBcpEvent2.onFHModeReceived(RcpApiByte[0]);
                            break;

                        // Added for FH extension feature for E10x
                        case (byte)Cmd.CMD_getFHModeRefLevel:
                            this.mBcpEvent2.onFHModeRefLevelReceived(RcpApiByte[0]);
                            break;

                        // These acknowledgements pass the payload and command byte to
                        // onSuccessReceived, unlike the silent group at the top of the switch.
                        case (byte)Cmd.CMD_setGainMode:
                        case (byte)Cmd.CMD_setLockTag:
                        case (byte)Cmd.CMD_PHY_UpdateRegistry:
                        case (byte)Cmd.CMD_setFHOptimumTable:
                        case (byte)Cmd.CMD_setFHMode:
                        case (byte)Cmd.CMD_setFHModeRefLevel:
                            {
                                this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                            }
                            break;
                        case (byte)Cmd.CMD_Failure:
                            {
                                // A failure payload of three or more bytes is reduced to its third
                                // byte alone; shorter payloads are forwarded whole.
                                byte[] FirstByte = null;
                                if (RcpApiByte.Length >= 3)
                                {
                                    FirstByte = new byte[] { RcpApiByte[2] };
                                }
                                if (FirstByte != null)
                                {
                                    this.mBcpEvent2.onFailureReceived(FirstByte);
                                }
                                else
                                {
                                    this.mBcpEvent2.onFailureReceived(RcpApiByte);
                                }
                            }

                            break;
                        case (byte)Cmd.CMD_getRSSI:
                            {
                                // RSSI is 16-bit big-endian from bytes 0-1 and is passed on
                                // without the bit-flip transform the E710 path applies.
                                int rssi = RcpApiByte[0];
                                rssi = (rssi << 8) + RcpApiByte[1];
                                this.mBcpEvent2.onRSSIReceived(rssi);
                            }

                            break;

                        case (byte)Cmd.CMD_E710_getUserSetting:
                      
                                // The whole payload is mapped, with no leading byte skipped, and
                                // ByteToStructure returns null when its size differs from the
                                // struct's. If the conversion throws, the catch leaves the switch,
                                // DR90XUser keeps its previous value and onGetUserSetting is not
                                // called.
                                try
                                {
                                    DR90XUser = (DR90XUserSettings)ByteToStructure(RcpApiByte, typeof(DR90XUserSettings));
                                }
                                catch
                                {
                                    break;
                                }
                          
                            this.mBcpEvent2.onGetUserSetting(DR90XUser);
                            break;

                        case (byte)Cmd.CMD_E710_getMCUVersion:
                            {
                                // Three fixed 32-byte fields sit at offsets 0, 32 and 64, so the
                                // payload needs at least 96 bytes or Array.Copy throws. The E710
                                // path reads the same fields one byte later.
                                Byte[] BootLoaderVersion = new Byte[32];
                                Byte[] MainVersion = new Byte[32];
                                Byte[] ModelName = new Byte[32];
                                Array.Copy(RcpApiByte, 0, BootLoaderVersion, 0, BootLoaderVersion.Length);

                                Array.Copy(RcpApiByte, 32, MainVersion, 0, MainVersion.Length);
                                Array.Copy(RcpApiByte, 64, ModelName, 0, ModelName.Length);
                                this.mBcpEvent2.onGetMCUVersion(BootLoaderVersion, MainVersion, ModelName);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_getTemperature:
                            this.mBcpEvent2.onGetTemperatureReceived(RcpApiByte[0]);
                            break;

                        default:
                            // Unlisted commands go to ParseRspEx with the full frame rather than
                            // the payload copy.
                            this.ParseRspEx(Data);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Decodes an E710-format frame: length from bytes 4 and 5 via BcpProtocol.ParseLSBMSB,
        /// command at index 7, payload from index 8. As in ParseRsp, the raw payload goes to
        /// onNativeReceived first. In many of these replies payload byte 0 precedes the fields, so
        /// decoding starts at index 1 or later.
        /// </summary>
        private void ParseRspE710(Byte[] Data)
        {
            Byte[] pByte = Data;

            int Length = BcpProtocol.ParseLSBMSB(pByte[4], pByte[5]);

            // After both checks the length is at most pByte.Length - 8, the number of bytes after
            // the eight-byte header.
            if (Length > (pByte.Length - 6))
                Length = pByte.Length - 10;
            if (Length > (pByte.Length - 8))
                Length = pByte.Length - 8;

            char[] cString = new char[Length];
            UTF8Encoding.UTF8.GetDecoder().GetChars(pByte, 8, Length, cString, 0);

            // Frames under eight bytes, or frames that arrive with no listener set, produce no
            // callback.
            if (Data.Length >= 8)
            {
                Byte bCmd = pByte[7];

                if (this.mBcpEvent2 != null)
                {
                    byte[] RcpApiByte = new Byte[Length];
                    Array.Copy(pByte, 8, RcpApiByte, 0, RcpApiByte.Length);

                    this.mBcpEvent2.onNativeReceived(RcpApiByte);

                    // The switch tests Data[7], the same byte stored in bCmd, which
                    // onSuccessReceived receives as the command.
                    switch (Data[7])
                    {
                        // Replies to these access commands, including the writeTagEpc packet sent
                        // before each E710 tag access, reach the listener only through
                        // onNativeReceived.
                        case (byte)Cmd.CMD_E710_ReadTagMemory:
                        case (byte)Cmd.CMD_E710_WriteTagMemory:
                        case (byte)Cmd.CMD_E710_lockTag:
                        case (byte)Cmd.CMD_E710_killTag:
                        case (byte)Cmd.CMD_E710_writeTagEpc:
                            break;

                        case (byte)Cmd.CMD_E710_getReaderInfo:
                            this.mBcpEvent2.onReaderInfoReceived(RcpApiByte);
                            break;

                        case (byte)Cmd.CMD_E710_getRegion:
                            // The region is payload byte 4; setRegionE710 sends it as the last of
                            // four bytes.
                            this.mBcpEvent2.onRegionReceived(RcpApiByte[4]);
                            
                            break;

                        case (byte)Cmd.CMD_E710_getSelectParam:
                            {
                                // Unlike the PHY reply, each select field has its own byte:
                                // target, action and bank at 2-4, a big-endian pointer at 5-8,
                                // length at 9, truncate at 10 and the mask from 11. A payload
                                // shorter than eleven bytes makes the mask allocation throw.
                                int target = RcpApiByte[2];
                                int action = RcpApiByte[3];
                                int memBank = RcpApiByte[4];
                                Int64 pointer = RcpApiByte[5];
                                pointer = ((pointer << 8) + RcpApiByte[6]);
                                pointer = ((pointer << 8) + RcpApiByte[7]);
                                pointer = ((pointer << 8) + RcpApiByte[8]);
                                int length = RcpApiByte[9];
                                int truncate = RcpApiByte[10];

                                byte[] mask = new byte[RcpApiByte.Length - 11];
                                Array.Copy(RcpApiByte, 11, mask, 0, mask.Length);

                                this.mBcpEvent2.onSelectParamReceived(target, action, memBank, pointer, length, truncate, mask);

                            }
                            break;

                        case (byte)Cmd.CMD_E710_getQueryParam:
                            {
                                // Each query field is one byte, at indexes 1-7 in the order dr, m,
                                // trext, sel, session, target, q. setQueryParamE710 sends the same
                                // order at indexes 0-6.
                                int dr = RcpApiByte[1];
                                int m = RcpApiByte[2];
                                int trext = RcpApiByte[3];

                                int sel = RcpApiByte[4];
                                int session = RcpApiByte[5];
                                int target = RcpApiByte[6];
                                int q = RcpApiByte[7];
                                this.mBcpEvent2.onQueryParamReceived(dr, m, trext, sel, session, target, q);


                            }
                            break;

                        case (byte)Cmd.CMD_E710_getChannel:
                            // Bytes from index 1 on are joined as two hex digits each and parsed
                            // in base 16, which reads them as one big-endian number: 00 0D BB A0
                            // becomes 900000. More than four bytes after index 0 overflow Int32
                            // and make Convert.ToInt32 throw.
                            string channelHex = "";
                            for (int i = 1; i < RcpApiByte.Length; i++)
                            {

                                channelHex += string.Format("{0:X2}", RcpApiByte[i]);

                            }
                            int channel = Convert.ToInt32(channelHex, 16);
                            // Storing the value and then setting the event lets a waiting
                            // setRfCwE710 call resume with this channel; the listener is told
                            // afterwards with an offset of 0.
                            mChannelvalue = channel;
                            mChannelReceived.Set();
                            this.mBcpEvent2.onChannelReceived(channel, 0);
                            break;

                        case (byte)Cmd.CMD_E710_getFhLbtParam:
                            {
                                // Only the LBT flag at byte 1 is decoded, and the other six
                                // listener arguments are zero, matching setFhLbtParamE710, which
                                // sends only lbt.
                                int lbt = RcpApiByte[1];
                                this.mBcpEvent2.onFhLbtParamReceived(0, 0, 0, 0, 0, lbt, 0);
                            }

                            break;

                        case (byte)Cmd.CMD_E710_getOutputPowerLevel:
                            {

                                // Each power value is 32-bit big-endian: min at bytes 1-4, current
                                // at 5-8, max at 9-12. Bytes 00 00 07 D0 give 2000, the value
                                // setOutputPowerLevelE710 sends for an input of 20.
                                int minOP = RcpApiByte[1];

                                minOP = ((minOP << 8) + RcpApiByte[2]);
                                minOP = ((minOP << 8) + RcpApiByte[3]);
                                minOP = ((minOP << 8) + RcpApiByte[4]);

                                int curOP = RcpApiByte[5];

                                curOP = ((curOP << 8) + RcpApiByte[6]);
                                curOP = ((curOP << 8) + RcpApiByte[7]);
                                curOP = ((curOP << 8) + RcpApiByte[8]);


                                int maxOP = RcpApiByte[9];

                                maxOP = ((maxOP << 8) + RcpApiByte[10]);
                                maxOP = ((maxOP << 8) + RcpApiByte[11]);
                                maxOP = ((maxOP << 8) + RcpApiByte[12]);

                                this.mBcpEvent2.onTxPowerLevelReceived(minOP, curOP, maxOP);

                            }

                            break;

                        case (byte)Cmd.CMD_E710_getGainMode:
                            this.mBcpEvent2.onGainModeReceived(RcpApiByte[1]);
                            break;

                        // This case is reached for CMD_PHY_ReadTagMemory frames, including the one
                        // readFromTagMemory builds locally when dataLen is 0. BcpConst.ACCESS_MODE
                        // is static and was set by the latest read (0), write (1) or kill/lock
                        // (-100) call. It decides below whether the payload is read data or a
                        // status.
                        case (byte)Cmd.CMD_PHY_ReadTagMemory:
                             //rcpApi Retry
                            
                            if (BcpConst.ACCESS_MODE == 0)
                            {

                                // A one-byte payload, such as the local zero-length frame's, is an
                                // error code. It is translated by convertE710AccessErrCodeinPhy
                                // before onSuccessReceived.
                                if (RcpApiByte.Length == 1)
                                {
                                    RcpApiByte[0] = BcpConst.convertE710AccessErrCodeinPhy(RcpApiByte[0]);
                                    this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                                }
                                else
                                {
                                // For data, payload byte 0 is dropped and the rest is passed with
                                // its byte count, whereas the PHY path passes a word count.
                                byte[] d = new byte[RcpApiByte.Length - 1];
                                Array.Copy(RcpApiByte, 1, d, 0, d.Length);
                                this.mBcpEvent2.onTagMemoryReceived(d.Length, d);
                                }
                            }
                            else
                            {
                                // After a write, kill or lock, byte 0 is treated as a status code
                                // and converted, and the whole payload goes to onSuccessReceived;
                                // an empty payload is passed on unconverted.
                                if (RcpApiByte.Length >= 1)
                                {
                                    RcpApiByte[0] = BcpConst.convertE710AccessErrCodeinPhy(RcpApiByte[0]);
                                }
                                this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                            }
                            

                            break; 

                        case (byte)Cmd.CMD_E710_getSession:
                            this.mBcpEvent2.onSessionReceived(RcpApiByte[4]);
                            
                            break;

                        case (byte)Cmd.CMD_E710_getFHTable:
                            {


                                // Byte 1 is the table length, and the table runs from byte 2 to
                                // the end.
                                int fhTableLength = RcpApiByte[1];
                                Byte[] fhTable = new byte[RcpApiByte.Length - 2];
                                Array.Copy(RcpApiByte, 2, fhTable, 0, fhTable.Length);
                                this.mBcpEvent2.onFHTableReceived(fhTableLength, fhTable);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_getModulation:
                            {


                                // These are the PHY reply's fields shifted by one: BLF big-endian
                                // at 1-2, rxMod at 3, dr at 4.
                                int blf = RcpApiByte[1];
                                blf = ((blf << 8) + RcpApiByte[2]);
                                int rxMod = RcpApiByte[3];
                                int dr = RcpApiByte[4];
                                this.mBcpEvent2.onModulationReceived(blf, rxMod, dr);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_getAntiColMode:
                            {


                                this.mBcpEvent2.onAntiColModeReceived(RcpApiByte[1], RcpApiByte[2], RcpApiByte[3], RcpApiByte[4]);

                            }
                            break;
                        
                        case (byte)Cmd.CMD_E710_startInventoryEx:
                            // For all three inventory-start acknowledgements, a leading payload
                            // byte of 2 is reported as failure with the whole payload, and any
                            // other value as success. Tag records themselves arrive under
                            // CMD_E710_startInventory.
                            if (RcpApiByte[0] == 2)
                            {
                                this.mBcpEvent2.onFailureReceived(RcpApiByte);
                            }
                            else
                            {
                                this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_startInventoryExtTid:
                            if (RcpApiByte[0] == 2)
                            {
                                this.mBcpEvent2.onFailureReceived(RcpApiByte);
                            }
                            else
                            {
                                this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_startInventoryExtTag:
                            if (RcpApiByte[0] == 2)
                            {
                                this.mBcpEvent2.onFailureReceived(RcpApiByte);
                            }
                            else
                            {
                                this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_startInventory:
                            

                            try
                            {
                                
                                // Byte 0 gives a count, and that count plus 2 bytes starting at
                                // index 1 form the tag data passed on. With byte 0 = 12, Count is
                                // 14 and data is bytes 1-14. Any out-of-range index below that is
                                // not caught inside a branch lands in the outer catch, and the
                                // record is dropped with no callback.
                                var BytesCount = RcpApiByte[0];
                                var size = 2;
                                var Count = BytesCount + size;
                                Byte[] data = new byte[Count];
                                Array.Copy(RcpApiByte, 1, data, 0, data.Length);

                                // Which extra fields are read depends on the last stored user
                                // settings, not on the reply. OperationMode 160 makes the code
                                // read a TID length byte at Count+10 with the TID after it.
                                // OperationMode 1 reads user data at the same offsets. Otherwise
                                // RssiTrackingEn 1 reads a 16-bit RSSI.
                                if (DR90XUser.OperationMode == 160)
                                {

                                    byte[] TidData;

                                    try
                                    {

                                        // With Count 14, the TID length sits at index 24 and the
                                        // TID starts at 25. A zero length, or an index past the
                                        // end, yields a one-byte zero array instead of losing the
                                        // record.
                                        int TID_Length = RcpApiByte[Count + 10];

                                        if (TID_Length > 0)
                                        {

                                            TidData = new byte[TID_Length];

                                            Array.Copy(RcpApiByte, Count + 10 + 1, TidData, 0, TidData.Length);


                                        }
                                        else
                                        {
                                            TidData = new byte[1];
                                        }
                                    }
                                    catch(Exception )
                                    {
                                        TidData = new byte[1];
                                    }
                                    this.mBcpEvent2.onTagWithTidReceived(data, TidData);
                                }
                                else if (DR90XUser.OperationMode == 1)
                                {
                                    // Same offsets as the TID branch, but an index past the end is
                                    // not caught here, so it falls to the outer catch and the
                                    // record is dropped.
                                    int User_Length = RcpApiByte[Count + 10];

                                    byte[] UserData;

                                    if (User_Length > 0)
                                    {

                                        UserData = new byte[User_Length];


                                        Array.Copy(RcpApiByte, Count + 11, UserData, 0, UserData.Length);


                                    }
                                    else
                                    {
                                        UserData = new byte[1];
                                    }

                                    this.mBcpEvent2.onTagWithUserReceived(data, UserData);
                                }
                                else if (DR90XUser.RssiTrackingEn == 1)
                                {
                                    // This RSSI is little-endian, with the high byte at Count+2
                                    // and the low byte at Count+1. It is then bit-flipped, divided
                                    // by 10 and complemented: raw 0xFF38 (65336) flips to 199,
                                    // divides to 19, and ~19 gives -20.
                                    int Tagrssi = (RcpApiByte[Count + 2] << 8) + (RcpApiByte[Count + 1]);

                                    Tagrssi = ~(onesComplement(Tagrssi) / 10);

                                    this.mBcpEvent2.onTagWithRssiReceived(data, Tagrssi);
                                }
                                else
                                {
                                    this.mBcpEvent2.onTagReceived(data);
                                }
                            }
                    
                            catch(Exception )
                            {

                            }

                                          

                            break;

                        // Added for FH extension feature for E710
                        case (byte)Cmd.CMD_E710_getFHMode:
                            // FH mode, FH reference level and temperature replies all carry their
                            // value in payload byte 1.
                            this.mBcpEvent2.onFHModeReceived(RcpApiByte[1]);
                            break;

                        // Added for FH extension feature for E710
                        case (byte)Cmd.CMD_E710_getFHModeRefLevel:
                            this.mBcpEvent2.onFHModeRefLevelReceived(RcpApiByte[1]);
                            break;

                        // Acknowledgements for these settings and stop commands go to
                        // onSuccessReceived with the payload and the command byte.
                        case (byte)Cmd.CMD_E710_StopInventory:
                        case (byte)Cmd.CMD_E710_setOutputPowerLevel:
                        case (byte)Cmd.CMD_E710_startRfCw:
                        case (byte)Cmd.CMD_E710_stopRfCw:
                        case (byte)Cmd.CMD_E710_setSelectParam:
                        case (byte)Cmd.CMD_E710_setRegion:
                        case (byte)Cmd.CMD_E710_setChannel:
                        case (byte)Cmd.CMD_E710_setFhLbtParam:
                        case (byte)Cmd.CMD_E710_setQueryParam:
                        case (byte)Cmd.CMD_E710_setFHModeRefLevel:
                        case (byte)Cmd.CMD_E710_setModulation:
                        case (byte)Cmd.CMD_E710_setGainMode:
                        case (byte)Cmd.CMD_E710_setAntiColMode:
                        case (byte)Cmd.CMD_E710_setFHTable:
                        case (byte)Cmd.CMD_E710_setFHOpTable:
                        case (byte)Cmd.CMD_E710_setFHMode:
                            {
                                this.mBcpEvent2.onSuccessReceived(RcpApiByte, bCmd);
                            }
                            break;
                        case (byte)Cmd.CMD_E710_Failure:
                            {
                                // E710 failures forward the whole payload, unlike the PHY path,
                                // which reduces payloads of three or more bytes to their third
                                // byte.
                                this.mBcpEvent2.onFailureReceived(RcpApiByte);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_getRSSI:
                            {
                                // This value is big-endian (byte 0 high), unlike the inventory
                                // RSSI, and goes through the same flip, divide-by-10 and
                                // complement; bytes FF 38 give -20.
                                int rssiQ = (RcpApiByte[0] << 8) + (RcpApiByte[1]);
                                rssiQ = ~(onesComplement(rssiQ) / 10);
                                this.mBcpEvent2.onRSSIReceived(rssiQ);
                            }

                            break;

                        case (byte)Cmd.CMD_E710_getUserSetting:

                            // ByteToStructureE710 skips payload byte 0 and needs the remaining
                            // bytes to match the struct size exactly. If the conversion throws,
                            // DR90XUser keeps its previous value and no callback is made.
                            // Otherwise the stored value governs how later startInventory records
                            // are split.
                            try
                            {
                                DR90XUser = (DR90XUserSettings)ByteToStructureE710(RcpApiByte, typeof(DR90XUserSettings));
                            }
                            catch
                            {
                                break;
                            }
                            this.mBcpEvent2.onGetUserSetting(DR90XUser);
                            break;

                        case (byte)Cmd.CMD_E710_getMCUVersion:
                            {
                                // Offsets 1, 33 and 65 leave room for the leading byte, so at
                                // least 97 payload bytes are needed.
                                Byte[] BootLoaderVersion = new Byte[32];
                                Byte[] MainVersion = new Byte[32];
                                Byte[] ModelName = new Byte[32];
                                Array.Copy(RcpApiByte, 1, BootLoaderVersion, 0, BootLoaderVersion.Length);

                                Array.Copy(RcpApiByte, 33, MainVersion, 0, MainVersion.Length);
                                Array.Copy(RcpApiByte, 65, ModelName, 0, ModelName.Length);
                                this.mBcpEvent2.onGetMCUVersion(BootLoaderVersion, MainVersion, ModelName);
                            }
                            break;

                        case (byte)Cmd.CMD_E710_getTemperature:
                            this.mBcpEvent2.onGetTemperatureReceived(RcpApiByte[1]);
                            break;

                        case (byte)Cmd.CMD_E710_getEnableChannel:
                            {
                                // Byte 1 selects a 1-based four-byte group that starts at
                                // ((table_pos - 1) * 4) + 2; table_pos 3 copies bytes 10-13. The
                                // payload must reach that group, or the loop throws.
                                byte table_pos = RcpApiByte[1];
                                byte[] isEnableExternalRF = new byte[4];
                                int offset = ((table_pos - 1) * 4) + 2;
                                int count = 0;

                                for (int i = offset; i < (offset + 4); i++)
                                {
                                    isEnableExternalRF[count] = RcpApiByte[i];
                                    count++;
                                }
                                this.mBcpEvent2.onEnableChannelReceived(isEnableExternalRF);
                            }
                            break;

                        default:
                            // For unhandled commands, byte 8 (the first payload byte) is converted
                            // in place in the caller's array. BcpPacketReceived subscribers later
                            // see the converted value as well.
                            if( Data.Length > 8 )
                            {
                                 Data[8] = BcpConst.convertE710AccessErrCodeinPhy( Data[8] );
                            }
                            this.ParseRspExE710(Data);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reader Info
        /// DR900AXXX 
        /// </summary>
        /// <returns></returns>
        public bool getReaderInfo(int type)
        {
            // On DR90X nothing is sent and the result is false. Every other ChipSetModel value
            // takes the PHY command with type as its only byte.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = false;
            }
            else
            {
                isSucceeded = this.getReaderInfoPHY(type);
            }

            return isSucceeded;
            
        }

        /// <summary>
        /// RF Region
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getRegion()
        {
            // Same dispatch pattern as the other public commands: only the exact string DR90X
            // selects the E710 packet, and every other value, including unknown models, selects
            // PHY. The result reports sending only; the device's answer arrives later through the
            // listener.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getRegionE710();
            }
            else
            {
                isSucceeded = this.getRegionPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set RF Region
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="region"></param>
        public bool setRegion(int region)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setRegionE710(region);
            }
            else
            {
                isSucceeded = this.setRegionPHY(region);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get Select Parameter 
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getSelectParam()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getSelectParamE710();
            }
            else
            {
                isSucceeded = this.getSelectParamPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Select Parameter
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="target"></param>
        /// <param name="action"></param>
        /// <param name="memBank"></param>
        /// <param name="pointer"></param>
        /// <param name="length"></param>
        /// <param name="truncate"></param>
        /// <param name="mask"></param>
        public bool setSelectParam(int target, int action, int memBank, Int64 pointer, int length, int truncate, byte[] mask)
        {
            // The E710 path validates strictly and sends three packets, while the PHY path only
            // needs a non-empty mask. The same arguments can therefore succeed on one chipset and
            // be refused on the other.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setSelectParamE710(target, action, memBank, pointer, length, truncate, mask);
            }
            else
            {
                isSucceeded = this.setSelectParamPHY(target, action, memBank, pointer, length, truncate, mask);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get Query Parameter
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getQueryParam()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getQueryParamE710();
            }
            else
            {
                isSucceeded = this.getQueryParamPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Query Parameter
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="m"></param>
        /// <param name="trext"></param>
        /// <param name="sel"></param>
        /// <param name="session"></param>
        /// <param name="target"></param>
        /// <param name="q"></param>
        public bool setQueryParam(int dr, int m, int trext, int sel, int session, int target, int q)
        {
            // The E710 path rejects out-of-range fields, while the PHY path packs them into two
            // bytes without checking.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setQueryParamE710(dr, m, trext, sel, session, target, q);
            }
            else
            {
                isSucceeded = this.setQueryParamPHY(dr, m, trext, sel, session, target, q);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get RF Channel
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getChannel()
        {
            // On DR90X the reply also updates mChannelvalue and signals mChannelReceived, which is
            // how setRfCw learns the current channel.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getChannelE710();
            }
            else
            {
                isSucceeded = this.getChannelPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set RF Channel
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="chOffset"></param>
        public bool setChannel(int ch, int chOffset)
        {
            // ch goes to the E710 packet as a 4-byte big-endian number, while PHY sends ch and
            // chOffset as one byte each.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setChannelE710(ch, chOffset);
            }
            else
            {
                isSucceeded = this.setChannelPHY(ch, chOffset);
            }

            return isSucceeded;
        }

        public bool getFhLbtParam()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getFhLbtParamE710();
            }
            else
            {
                isSucceeded = this.getFhLbtParamPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// On DR90X only lbt reaches the device; the other values are used only by the PHY packet.
        /// </summary>
        public bool setFhLbtParam(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setFhLbtParamE710(rTime, iTime, csTime, rfLevel, fh, lbt, cw);
            }
            else
            {
                isSucceeded = this.setFhLbtParamPHY(rTime, iTime, csTime, rfLevel, fh, lbt, cw);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get Tx Power Level
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getOutputPowerLevel()
        {
            // PHY replies carry 16-bit values that may be rewritten by the 130/200/270
            // substitutions, while E710 replies carry 32-bit values passed through unchanged.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getOutputPowerLevelE710();
            }
            else
            {
                isSucceeded = this.getOutputPowerLevelPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Tx Power Level
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="power"></param>
        public bool setOutputPowerLevel(int power)
        {
            // Units differ by chipset: E710 accepts 5 to 27 and multiplies by 100, while PHY sends
            // the value as given. Both first send a gain-mode packet chosen by the level, pause
            // 100 ms, and return only the power packet's result.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setOutputPowerLevelE710(power);
            }
            else
            {
                isSucceeded = this.setOutputPowerLevelPHY(power);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Gain Mode
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="mode"></param>
        public bool setGainMode(int mode)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setGainModeE710(mode);
            }
            else
            {
                isSucceeded = this.setGainModePHY(mode);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get Current Gain Mode
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getGainMode()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getGainModeE710();
            }
            else
            {
                isSucceeded = this.getGainModePHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// RF CW ON/OFF
        /// </summary>
        /// <returns></returns>
        public bool setRfCw(int control)
        {
            bool returnval = false;
            // E710 accepts only 0xFF, which starts CW on the channel the device reports, and 0x00,
            // which stops it. PHY sends control as one byte. OR-ing the PHY result into false
            // gives the same value as assigning it.
            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                returnval = this.setRfCwE710(control);
            }
            else
            {
                returnval |= this.setRfCwPHY(control);
            }

            return returnval;
        }

        /// <summary>
        /// Read from specified memory bank of tag
        /// Maximun num of read length is 32byte (16Word)
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="accessPw"></param>
        /// current PW in the tag
        /// <param name="epc"></param>
        /// wildcard epc mask
        /// <param name="memBank"></param>
        /// 0=res, 1=EPC, 2=TID, 3=user
        /// <param name="startAddr"></param>
        /// <param name="dataLen"></param>

        public bool readFromTagMemory(Int64 accessPw, byte[] epc, int memBank, int startAddr, int dataLen)
        {
            // Mode 0 makes ParseRspE710 decode the next CMD_PHY_ReadTagMemory frame as read data.
            // The mode is global, so a later write, kill or lock call changes how that reply is
            // decoded.
            BcpConst.ACCESS_MODE = 0;
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                // A zero length is never sent to the device. Instead a local frame carrying
                // BcpConst.NoTagReply is built and handed straight to ParseRspE710, so any
                // listener callback happens before this method returns false, and
                // BcpPacketReceived is not raised for it.
                if (dataLen == 0)
                {
                    Byte[] b = this.buildPacketErrE710Case(1, (byte)Cmd.CMD_PHY_ReadTagMemory, new byte[] { BcpConst.NoTagReply });
                    this.ParseRspE710(b);
                }
                else
                {
                    isSucceeded = this.readFromTagMemoryE710(accessPw, epc, memBank, startAddr, dataLen);
                    
                }
            }
            else
            {
                if (dataLen == 0)
                {
                    // In the PHY counterpart, the local frame carries RcpErrResult.NODATA and goes
                    // through ParseRsp, where the one-byte payload takes the error branch.
                    Byte[] b = this.buildPacketErrCase(1, (byte)Cmd.CMD_PHY_ReadTagMemory, new byte[] { (byte)RcpErrResult.NODATA });
                    this.ParseRsp(b);
                }
                else
                {
                    isSucceeded = this.readFromTagMemoryPHY(accessPw, epc, memBank, startAddr, dataLen);
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// Read very long Tag Memory
        /// Maximun num of read length is 16word (32Byte)
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="accessPw"></param>
        /// <param name="epc"></param>
        /// <param name="memBank"></param>
        /// <param name="startAddr"></param>
        /// <param name="dataLen"></param>
        public bool readFromTagMemoryLong(Int64 accessPw, byte[] epc, int memBank, int startAddr, int dataLen)
        {
            // Zero-length handling matches readFromTagMemory, including the short-read command
            // byte in the local frame. A zero-length long read therefore reports through the short
            // read's callbacks, not onTagMemoryLongReceived.
            BcpConst.ACCESS_MODE = 0;
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                if (dataLen == 0)
                {
                    Byte[] b = this.buildPacketErrE710Case(1, (byte)Cmd.CMD_PHY_ReadTagMemory, new byte[] { BcpConst.NoTagReply });
                    this.ParseRspE710(b);
                }
                else
                {
                    isSucceeded = this.readFromTagMemoryLongE710(accessPw, epc, memBank, startAddr, dataLen);
                    
                }
            }
            else
            {
                if (dataLen == 0)
                {
                    Byte[] b = this.buildPacketErrCase(1, (byte)Cmd.CMD_PHY_ReadTagMemory, new byte[] { (byte)RcpErrResult.NODATA });
                    this.ParseRsp(b);
                }
                else
                {
                    isSucceeded = this.readFromTagMemoryLongPHY(accessPw, epc, memBank, startAddr, dataLen);
                }
            }
            

            return isSucceeded;
        }

        /// <summary>
        /// Get Current Session 
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getSession()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getSessionE710();
            }
            else
            {
                isSucceeded = this.getSessionPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Session
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="session"></param>
        public bool setSession(int session)
        {
            // E710 accepts 0-3 and sends the value as the last of four bytes; PHY also accepts
            // 0xF0.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setSessionE710(session);
            }
            else
            {
                isSucceeded = this.setSessionPHY(session);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get FH Table
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getFHTable()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getFHTableE710();
            }
            else
            {
                isSucceeded = this.getFHTablePHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set FH Table
        /// last bit must be 0xFE 
        /// (ex. 0xF3 0xF5 0xF7 0xF9 0xFB 0xFD 0x AA AA AA 0xFE total 12 Ch is 0x 000800000001)
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="table"></param>
        public bool setFHTable(byte[] table)
        {
            // The table bytes are passed through unchanged on both chipsets, so the caller must
            // supply any terminator itself.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setFHTableE710(table);
            }
            else
            {
                isSucceeded = this.setFHTablePHY(table);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Get Rx Modulation
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getModulation()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getModulationE710();
            }
            else
            {
                isSucceeded = this.getModulationPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Rx Modulation
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="blf"></param>
        /// <param name="rxMod"></param>
        /// <param name="dr"></param>
        public bool setModulation(int blf, int rxMod, int dr)
        {
            // E710 refuses rxMod of 4 or more and dr of 2 or more; PHY sends any values, prefixed
            // with a 255 byte.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setModulationE710(blf, rxMod, dr);
            }
            else
            {
                isSucceeded = this.setModulationPHY(blf, rxMod, dr);
            }

            return isSucceeded;
            
        }

        /// <summary>
        /// Get Anti-Collision Mode
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        public bool getAntiColMode()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getAntiColModeE710();
            }
            else
            {
                isSucceeded = this.getAntiColModePHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Set Anti-Collision Mode
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="mode"></param>
        public bool setAntiColMode(int mode)
        {
            // Modes 0, 1 and 3 are accepted on both chipsets; anything else returns false without
            // sending.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setAntiColModeE710(mode);
            }
            else
            {
                isSucceeded = this.setAntiColModePHY(mode);
            }

            return isSucceeded;
        }

        /// <summary>
        /// On both paths the settings struct is marshalled to raw bytes with StructToByte; only the
        /// command code differs.
        /// </summary>
        public bool SetUserSetting(DR90XUserSettings setting)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.SetUserSettingE710(setting);
            }
            else
            {
                isSucceeded = this.SetUserSettingPHY(setting);
            }

            return isSucceeded;
        }

        /// <summary>
        /// The reply is decoded asynchronously into DR90XUser, which then controls how E710
        /// inventory records are split into data, TID, user data or RSSI.
        /// </summary>
        public bool GetUserSetting()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.GetUserSettingE710();
            }
            else
            {
                isSucceeded = this.GetUserSettingPHY();
            }

            return isSucceeded;
        }

        public bool GetMCUVersion()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.GetMCUVersionE710();
            }
            else
            {
                isSucceeded = this.GetMCUVersionPHY();
            }

            return isSucceeded;
        }

        public bool FactoryReset()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.FactoryResetE710();
            }
            else
            {
                isSucceeded = this.FactoryResetPHY();
            }

            return isSucceeded;
        }

        /// <summary>
        /// Start Auto Read
        /// </summary>
        /// <param name="maxTags"></param>
        /// num of max tags
        /// <param name="maxTime"></param>
        /// time out (ex> 0 = 2sec, 1=4sec ....)
        /// <param name="reCycle"></param>
        /// recycle time 

        public bool startReadTags(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            // E710 sends maxTags, maxTime and reCycle as full 32-bit big-endian values. PHY cuts
            // maxTags and maxTime to one byte each, so 300 becomes 44 there.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.startReadTagsE710(maxTags, maxTime, reCycle);
            }
            else
            {
                isSucceeded = this.startReadTagsPHY(maxTags, maxTime, reCycle);
            }

            return isSucceeded;
        }

        /// <summary>
        /// dataLen is one byte on both paths, but startAddr is one byte on E710 and 16 bits on PHY.
        /// </summary>
        public bool startReadTagsWithUser(int startAddr, byte dataLen, Int64 accessPw)
        {
            bool isSucceeded = false; 

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.startReadTagsWithUserE710(startAddr, dataLen, accessPw);
            }
            else
            {
                isSucceeded = this.startReadTagsWithUserPHY(startAddr, dataLen, accessPw);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Stop Auto Read All Tags
        /// </summary>
        public bool stopReadTags()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.stopReadTagsE710();
            }
            else
            {
                isSucceeded = this.stopReadTagsPHY();
            }

            return isSucceeded;
        }

        ///<summary>
        /// Start Auto Read 
        /// //not support DR900AXXX
        ///</summary>
        /// <param name="maxTags"></param>
        /// num of max tags
        /// <param name="maxTime"></param>
        ///time out (ex> 0=2sec, 1=4sec ....)
        /// <param name="reCycle"></param>
        ///Recycle time
        public bool startReadTagsWithRssi(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            // On DR90X this sends the same startInventoryEx packet as startReadTags. Whether RSSI
            // is then decoded depends on RssiTrackingEn in the stored user settings.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.startReadTagsWithRssiE710(maxTags, maxTime, reCycle);
            }
            else
            {
                isSucceeded = this.startReadTagsWithRssiPHY(maxTags, maxTime, reCycle);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Inventory the tags including User, TID field
        /// NOTE) Applied only to E-series chipset ModelName
        /// </summary>
        /// <param name="maxTags"></param>
        /// <param name="maxTime"></param>
        /// <param name="reCycle"></param>
        /// <returns></returns>
        public bool startReadTagsWithTid(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            // E710 starts a TID inventory, while PHY sends a start without the trigger byte used
            // by the other PHY starts. Records are split into EPC and TID differently on each
            // chipset.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.startReadTagsWithTidE710(maxTags, maxTime, reCycle);
            }
            else
            {
                isSucceeded = this.startReadTagsWithTidPHY(maxTags, maxTime, reCycle);
            }

            return isSucceeded;
        }

        public bool writeToTagMemory(Int64 accessPw, byte[] epc, int memBank, int startAddr, byte[] data)
        {
            // Mode 1 makes ParseRspE710 treat the next CMD_PHY_ReadTagMemory reply as a status
            // rather than read data.
            BcpConst.ACCESS_MODE = 1;
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.writeToTagMemoryE710(accessPw, epc, memBank, startAddr, data);
            }
            else
            {
                isSucceeded = this.writeToTagMemoryPHY(accessPw, epc, memBank, startAddr, data);
            }

            return isSucceeded;
        }

        public bool BlockwriteToTagMemory(Int64 accessPw, byte[] epc, int memBank, int startAddr, byte[] data)
        {
            BcpConst.ACCESS_MODE = 1;
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.BlockwriteToTagMemoryE710(accessPw, epc, memBank, startAddr, data);
            }
            else
            {
                isSucceeded = this.BlockwriteToTagMemoryPHY(accessPw, epc, memBank, startAddr, data);
            }

            return isSucceeded;
        }

        public bool killTag(Int64 killPw, byte[] epc, int recom)
        {
            /// check error for intermidiate response
            /// EPC must selected before using this method
            /// because it is protect to kill others

            BcpConst.ACCESS_MODE = -100;
            // The access mode just set is neither 0 nor 1, and ParseRspE710 tests only for 0, so
            // kill replies take the status branch, as writes do. lockTagMemory does the same.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.killTagE710(killPw, epc, recom);
            }
            else
            {
                isSucceeded = this.killTagPHY(killPw, epc, recom);
            }

            return isSucceeded;
        }

        public bool lockTagMemory(Int64 accessPw, byte[] epc, int lockData)
        {
            /// check error for intermidiate response
            /// lock to others tag
            /// EPC must selected

            BcpConst.ACCESS_MODE = -100;
            bool isSucceeded = false; 

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.lockTagMemoryE710(accessPw, epc, lockData);
            }
            else
            {
                isSucceeded = this.lockTagMemoryPHY(accessPw, epc, lockData);
            }

            return isSucceeded;
        }


        public bool updateRegistry(int action)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                // DR90X has no counterpart here: false is returned and nothing is sent.
                isSucceeded = false;
            }
            else
            {
                isSucceeded = this.updateRegistryPHY(action);
            }

            return isSucceeded;
        }

        /// DR900D511 extension commands
        /// Applied: FW_1.0.3.0 version 
        public bool setOptimumFHTable()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setOptimumFHTableE710();
            }
            else
            {
                isSucceeded = this.setOptimumFHTablePHY();
            }

            return isSucceeded;
        }

        public bool getFHMode()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getFHModeE710();
            }
            else
            {
                isSucceeded = this.getFHModePHY();
            }

            return isSucceeded;
        }

        public bool setFHMode(int mode)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setFHModeE710(mode);
            }
            else
            {
                isSucceeded = this.setFHModePHY(mode);
            }

            return isSucceeded;
        }

        public bool getFHModeRefLevel()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getFHModeRefLevelE710();
            }
            else
            {
                isSucceeded = this.getFHModeRefLevelPHY();
            }

            return isSucceeded;
        }

        public bool setFHModeRefLevel(int level)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.setFHModeRefLevelE710(level);
            }
            else
            {
                isSucceeded = this.setFHModeRefLevelPHY(level);
            }

            return isSucceeded;
        }

        /// <summary>
        /// E710 replies become a negative figure through bit flipping, division by 10 and a
        /// complement, while PHY replies are passed on as raw 16-bit values.
        /// </summary>
        public bool getRSSI()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getRSSIE710();
            }
            else
            {
                isSucceeded = this.getRSSIPHY();
            }

            return isSucceeded;
        }

        public bool RcpApistartReadSendModeTagsWithTid(UInt16 MinPwr, UInt16 MaxPwr, UInt16 SleepTime, UInt16 Timeout)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                // Only PHY modules get this command; on DR90X it returns false and nothing is
                // sent.
                isSucceeded = false;
            }
            else
            {
                isSucceeded = this.RcpApistartReadSendModeTagsWithTidPHY(MinPwr, MaxPwr, SleepTime, Timeout);
            }

            return isSucceeded;

        }

        public bool getTemperature()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getTemperatureE710();
            }
            else
            {
                isSucceeded = this.getTemperaturePHY();
            }

            return isSucceeded;
        }

        public bool setSelectEnable(int isEnable)
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                // Only DR90X handles this. It first removes the current select parameters, then
                // sends the enable value; other chipsets return false.
                isSucceeded = this.setSelectEnableE710(isEnable);
            }
            else
            {
                isSucceeded = false;
            }

            return isSucceeded;
        }

        /// <summary>
        /// E710 only. The reply's group index picks which four bytes reach onEnableChannelReceived.
        /// </summary>
        public bool getEnableChannel()
        {
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = this.getEnableChannelE710();
            }
            else
            {
                isSucceeded = false;
            }

            return isSucceeded;
        }

        // Added for RCP3 Module
        public bool nativeBcp(byte[] Bcp )
        {
            // Raw frames are forwarded only on PHY chipsets; on DR90X this returns false.
            bool isSucceeded = false;

            if (String.Equals(BcpModel.Instance.ChipSetModel, "DR90X"))
            {
                isSucceeded = false;
            }
            else
            {
                isSucceeded = this.nativeBcpPHY(Bcp);
            }

            return isSucceeded;
        }

        /// <summary>
        /// (pcMsb &gt;&gt; 2) &amp; 0xFE equals twice (pcMsb &gt;&gt; 3), so the top five bits of
        /// the PC's first byte count 16-bit words. That count is doubled to bytes and 2 is added
        /// for the PC itself: 0x30 gives 12 + 2 = 14.
        /// </summary>
        private int getPcEpcLength(int pcMsb)
        {
            return ((((pcMsb >> 2) & 0xFE) + 2));
        }

        private bool getReaderInfoE710(int type)
        {
            Byte[] d = new byte[1];
            d[0] = (byte)type;
            return BcpProtocol.Instance.SendBytePktE710(BcpProtocol.Instance.BuildE710CmdPacketByte(0, (byte)Cmd.CMD_E710_getReaderInfo, d));
        }

        private bool getRegionE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getRegion,
                            null));
        }

        private bool setRegionE710(int region)
        {
            // Values of 39 or more are refused. An accepted region is the last of four bytes, with
            // the first three zero.
            if (region < 39)
            {
                byte[] a = new byte[4];
                a[3] = (byte)region;
                return BcpProtocol.Instance.SendBytePktE710(
                    BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setRegion,
                            a));
            }
            return false;
        }

        //not support DR900AXXX
        private bool getSelectParamE710()
        {
            // A single zero byte is the whole request payload.
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((sbyte)0x00);
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getSelectParam,
                            bytes.GetByteArray()));
        }

        //not support DR900AXXX
        private bool setSelectParamE710(int target, int action, int memBank, Int64 pointer, int length, int reserved, byte[] mask)
        {
            // Preconditions are a non-empty mask, a non-zero bit length equal to mask bytes times
            // 8, a pointer of 0x10 or 0x20, and reserved 0; a 12-byte mask needs length 96.
            // Failing any check returns false before a packet is sent.
            if (mask == null || mask.Length == 0 || length == 0)
            {
                return false;
            }
            if ((pointer != 0x10) && (pointer != 0x20))
            {
                return false;
            }

            if (reserved != 0 || (mask.Length * 8 != length))
            {
                return false;
            }

            // The sequence is: enable selection (which also clears old select parameters), send
            // the new selection, then send SL flag 3. Only the selection packet's send result is
            // returned; the results of the first and last steps are not.
            setSelectEnableE710(1);

            bool ret = setSelectionE710(target, action, memBank, pointer, length, reserved, mask);

            // WaitOne(100) returns false on timeout and the flag is sent anyway. ReleaseMutex is
            // called only when this thread owns the mutex, since releasing an unowned mutex
            // throws.
            bool owned = mut.WaitOne(100);
           
            setSLFlagE710(3);
            
            if (owned)
            {
                mut.ReleaseMutex();
            }

            return ret;
            
        }

        /// <summary>
        /// Builds a 10-byte header with one byte per field, putting only the pointer's low 16 bits
        /// in bytes 6-7 big-endian (0x20 becomes 00 20), then appends the mask. An empty mask
        /// returns false without sending.
        /// </summary>
        private bool setSelectionE710(int target, int action, int memBank, Int64 pointer, int length, int reserved, byte[] mask)
        {
            ByteBuilder bytes = new ByteBuilder();

            byte[] selectHeader = new byte[10];
            selectHeader[0] = 0x00;
            selectHeader[1] = (byte)target;
            selectHeader[2] = (byte)action;
            selectHeader[3] = (byte)memBank;
            selectHeader[4] = 0x00;
            selectHeader[5] = 0x00;
            selectHeader[6] = (byte)((pointer & 0xFF00) >> 8);
            selectHeader[7] = (byte)(pointer & 0x00FF);
            selectHeader[8] = (byte)(length);
            selectHeader[9] = (byte)reserved;
            if (mask != null && mask.Length != 0)
            {
                bytes.Append(selectHeader);
                bytes.Append(mask);
            }
            else
            {
                return false;
            }

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setSelectParam,
                            bytes.GetByteArray()));
        }

        // not support DR900AXXX
        private bool removeSelectParamE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                            BcpProtocol.Instance.BuildE710CmdPacketByte(
                                0,
                                (byte)Cmd.CMD_E710_removeSelectParam,
                                null));
        }

        //not support DR900AXXX
        private bool getQueryParamE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getQueryParam,
                            null));
        }

        //not support DR900AXXX
        private bool setQueryParamE710(int dr, int m, int trext, int sel, int session, int target, int q)
        {
            // Each field is range-checked to the widths the PHY packing uses: dr, trext and target
            // 0-1; m, sel and session 0-3; q 0-15. Each field is then sent as one byte.
            if (dr != 0 && dr != 1)
                return false;
            if (m != 0 && m != 1 && m != 2 && m != 3)
                return false;
            if (trext != 0 && trext != 1)
                return false;
            if (sel != 0 && sel != 1 && sel != 2 && sel != 3)
                return false;
            if (session != 0 && session != 1 && session != 2 && session != 3)
                return false;
            if (target != 0 && target != 1)
                return false;
            if (q < 0 || q > 15)
                return false;

            byte[] d = new byte[7];
            d[0] = (byte)dr;              // dr
            d[1] = (byte)m;               // m
            d[2] = (byte)trext;           // TRext
            d[3] = (byte)sel;             // sel
            d[4] = (byte)session;         // session
            d[5] = (byte)target;          // target
            d[6] = (byte)q;               // q
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setQueryParam,
                            d));
        }

        //not support DR900AXXX
        private bool getChannelE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getChannel,
                            null));
        }

        //not support DR900AXXX 
        private bool setSLFlagE710(int SLFlag)
        {

            // The flag is sent as a 4-byte big-endian integer, so 3 becomes 00 00 00 03.
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)(SLFlag >> 24 & 255));
            bytes.Append((byte)(SLFlag >> 16 & 255));
            bytes.Append((byte)(SLFlag >> 8 & 255));
            bytes.Append((byte)(SLFlag & 255));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setSLFlag,
                            bytes.GetByteArray()));
        }

        //not support DR900AXXX 
        private bool setSelectEnableE710(int select)
        {
            // The old select parameters are removed under the shared mutex when it can be taken
            // within 100 ms, and without it otherwise. The removal's result is not checked; only
            // the enable packet's result is returned.
            bool owned = mut.WaitOne(100);
           
            removeSelectParamE710();
            
            if (owned)
            {
                mut.ReleaseMutex();
            }

            ByteBuilder bytes = new ByteBuilder();
            // select is sent as a 4-byte big-endian integer, so 1 becomes 00 00 00 01.
            bytes.Append((byte)(select >> 24 & 255));
            bytes.Append((byte)(select >> 16 & 255));
            bytes.Append((byte)(select >> 8 & 255));
            bytes.Append((byte)(select & 255));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_SelectEnable,
                            bytes.GetByteArray()));
        }

      
        
        //not support DR900AXXX 
        private bool setChannelE710(int ch, int chOffset)
        {
            // BitConverter.GetBytes follows host byte order, so on little-endian hosts reversing
            // the four bytes gives big-endian. 900000 becomes 00 0D BB A0, the inverse of how the
            // getChannel reply is parsed.
            byte[] chLittleEndian = System.BitConverter.GetBytes(ch);
            byte[] chBigEndian = new byte[4];
            chBigEndian[0] = chLittleEndian[3];
            chBigEndian[1] = chLittleEndian[2];
            chBigEndian[2] = chLittleEndian[1];
            chBigEndian[3] = chLittleEndian[0];
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setChannel,
                            chBigEndian));
        }

        //not support DR900AXXX 
        private bool getEnableChannelE710()
        {
           
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getEnableChannel,
                            null));
        }

        private bool getFhLbtParamE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getFhLbtParam,
                            null));
        }

        /// <summary>
        /// Only lbt is sent, as a single byte.
        /// </summary>
        public bool setFhLbtParamE710(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)lbt);

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setFhLbtParam,
                            bytes.GetByteArray()));
        }

        private bool getOutputPowerLevelE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getOutputPowerLevel,
                            null));
        }

        private bool setOutputPowerLevelE710(int power)
        {
            // Accepts 5 to 27 and scales by 100, so 20 becomes 2000, sent as 00 00 07 D0. Levels
            // of 2000 or more first send gain mode 0 and lower ones gain mode 1. After a 100 ms
            // wait the power packet follows, and the gain packet's result is not returned.
            if (power < 5 || power > 27)
            {
                return false;
            }
            power = power * 100;
            
            byte[] bytes = new byte[4];
            bytes[0] = (byte)((power & 0xff000000) >> 8);
            bytes[1] = (byte)((power & 0x00ff0000) >> 8);
            bytes[2] = (byte)((power & 0x0000ff00) >> 8);
            bytes[3] = (byte)(power & 0x000000ff);

            if (power >= 2000)
            {
                BcpProtocol.Instance.SendBytePktE710(
                   BcpProtocol.Instance.BuildE710CmdPacketByte(
                       0,
                       (byte)Cmd.CMD_E710_setGainMode,
                       new byte[1]));
            }
            else
            {
                BcpProtocol.Instance.SendBytePktE710(
                   BcpProtocol.Instance.BuildE710CmdPacketByte(
                       0,
                       (byte)Cmd.CMD_E710_setGainMode,
                       new byte[] { 0x01 }));
            }

            Thread.Sleep(100);

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setOutputPowerLevel,
                            bytes));
        }

        private bool setGainModeE710(int mode)
        {
            if ((mode != 0) && (mode != 1))
            {
                return false;
            }
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setGainMode,
                            new byte[] { (byte)mode }));
        }

        private bool getGainModeE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getGainMode,
                            null));
        }

        /// <summary>
        /// Starting CW (0xFF) needs the current channel, so it asks the device and waits up to 1 s
        /// for ParseRspE710 to store the reply in mChannelvalue and signal. On timeout it returns
        /// false without starting. This blocks the calling thread, so calling it on the thread that
        /// delivers replies leaves only the timeout to end the wait. 0x00 stops CW; other values
        /// return false.
        /// </summary>
        private bool setRfCwE710(int control)
        {
            if (control == 0xFF)
            {
                // Reset clears any earlier signal, so only a reply that arrives after this point
                // can release the wait.
                this.mChannelReceived.Reset();
                this.getChannelE710();
                if (!this.mChannelReceived.WaitOne(1000))
                {
                    return false;
                }

                ByteBuilder bytes = new ByteBuilder();
                // The stored channel is sent as 4 big-endian bytes, the same encoding
                // setChannelE710 produces.
                bytes.Append((byte)(this.mChannelvalue >> 24 & 255));
                bytes.Append((byte)(this.mChannelvalue >> 16 & 255));
                bytes.Append((byte)(this.mChannelvalue >> 8 & 255));
                bytes.Append((byte)(this.mChannelvalue & 255));

                return BcpProtocol.Instance.SendBytePktE710(
                            BcpProtocol.Instance.BuildE710CmdPacketByte(
                                0,
                                (byte)Cmd.CMD_E710_startRfCw,
                                bytes.GetByteArray()));
            }
            else if (control == 0x00)
            {
                return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_stopRfCw,
                            null));
            }

            return false;
        }

        private bool getSessionE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getSession,
                            null));
        }

        private bool setSessionE710(int session)
        {
            // Values of 4 or more are refused; an accepted session is the last of four bytes.
            if (session < 4)
            {
                byte[] d = new byte[4];
                d[3] = (byte)session;
                return BcpProtocol.Instance.SendBytePktE710(
                            BcpProtocol.Instance.BuildE710CmdPacketByte(
                                0,
                                (byte)Cmd.CMD_E710_setSession,
                                d));
            }

            return false;
        }

        private bool getFHTableE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getFHTable,
                            null));
        }

        private bool setFHTableE710(byte[] table)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append(table);
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setFHTable,
                            bytes.GetByteArray()));
        }

        private bool getModulationE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getModulation,
                            null));
        }

        private bool setModulationE710(int blf, int rxMod, int dr)
        {
            if (rxMod >= 4 || dr >= 2)
            {
                return false;
            }

            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((UInt16)blf);
            bytes.Append((byte)rxMod);
            bytes.Append((byte)dr);
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setModulation,
                            bytes.GetByteArray()));
        }

        //not support DR900AXXX
        private bool getAntiColModeE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getAntiColMode,
                            null));
        }

        private bool setAntiColModeE710(int mode)
        {
            if ((mode == 0) || (mode == 1) || (mode == 3))
            {
                return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setAntiColMode,
                            new byte[] { (byte)mode }));
            }

            return false;
        }

        /// <summary>
        /// Copies a struct's marshalled layout into a byte array through a temporary unmanaged
        /// buffer of Marshal.SizeOf bytes, freed before returning. The array length equals the
        /// marshalled size, and SetUserSetting sends those bytes unchanged.
        /// </summary>
        private static byte[] StructToByte(object obj)
        {
            int size = Marshal.SizeOf(obj);
            //创建byte数组  
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            // 将结构体拷到分配好的内存空间  
            Marshal.StructureToPtr(obj, structPtr, true);
            // 从内存空间拷到byte数组  
            Marshal.Copy(structPtr, bytes, 0, size);
            // 释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            // 返回byte数组  
            return bytes;
        }

        /// <summary>
        /// Expects one leading byte before the struct bytes. The array must be exactly
        /// Marshal.SizeOf(type) + 1 long, for example 41 bytes for a 40-byte struct, or null is
        /// returned. Bytes from index 1 are copied to unmanaged memory and marshalled into a new
        /// object.
        /// </summary>
        private static object ByteToStructureE710(byte[] data, Type type)
        {
            if (Marshal.SizeOf(type) != data.Length - 1)
            {
                return null;
            }

            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(data.Length);
            //将byte数组拷到分配好的内存空间  
            Marshal.Copy(data, 1, structPtr, data.Length - 1);
            //将内存空间转换为目标结构体  

            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回结构体  

            if (Marshal.SizeOf(obj) != data.Length - 1)
            {
                return null;
            }

            return obj;
        }

        /// <summary>
        /// Works like ByteToStructureE710 but uses the whole array, so its length must equal the
        /// marshalled size exactly.
        /// </summary>
        private static object ByteToStructure(byte[] data, Type type)
        {
            if (Marshal.SizeOf(type) != data.Length)
            {
                return null;
            }

            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(data.Length);
            //将byte数组拷到分配好的内存空间  
            Marshal.Copy(data, 0, structPtr, data.Length);
            //将内存空间转换为目标结构体  

            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回结构体  
            if (Marshal.SizeOf(obj) != data.Length)
            {
                return null;
            }

            return obj;
        }

        private bool SetUserSettingE710(DR90XUserSettings setting)
        {
            ByteBuilder bytes = new ByteBuilder();

            bytes.Append(StructToByte(setting));

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setUserSetting,
                            bytes.GetByteArray()));
        }

        private bool GetUserSettingE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getUserSetting,
                            null));
        }

        private bool GetMCUVersionE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_getMCUVersion,
                            null));
        }

        private bool FactoryResetE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_setFactoryDefault,
                            null));
        }

        /// <summary>
        /// Each of the three values is written as 4 big-endian bytes, 12 in total; maxTags 300
        /// becomes 00 00 01 2C.
        /// </summary>
        private bool startReadTagsE710(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)((maxTags >> 24) & 0xff));
            bytes.Append((byte)((maxTags >> 16) & 0xff));
            bytes.Append((byte)((maxTags >> 8) & 0xff));
            bytes.Append((byte)((maxTags >> 0) & 0xff));
            bytes.Append((byte)((maxTime >> 24) & 0xff));
            bytes.Append((byte)((maxTime >> 16) & 0xff));
            bytes.Append((byte)((maxTime >> 8) & 0xff));
            bytes.Append((byte)((maxTime >> 0) & 0xff));
            bytes.Append((byte)((reCycle >> 24) & 0xff));
            bytes.Append((byte)((reCycle >> 16) & 0xff));
            bytes.Append((byte)((reCycle >> 8) & 0xff));
            bytes.Append((byte)((reCycle >> 0) & 0xff));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_startInventoryEx,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// startAddr and dataLen are cut to one byte each, followed by the 32-bit password
        /// big-endian. The acknowledgement is handled under startInventoryExtTag, which only tells
        /// failure from success.
        /// </summary>
        private bool startReadTagsWithUserE710(int startAddr, int dataLen, Int64 accessPw)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)startAddr);
            bytes.Append((byte)dataLen);
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_startInventoryExtTag,
                            bytes.GetByteArray()));
        }

        private bool stopReadTagsE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_StopInventory,
                            null));
        }

        private bool startReadTagsWithRssiE710(uint maxTags, uint maxTime, uint reCycle)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)((maxTags >> 24) & 0xff));
            bytes.Append((byte)((maxTags >> 16) & 0xff));
            bytes.Append((byte)((maxTags >> 8) & 0xff));
            bytes.Append((byte)((maxTags >> 0) & 0xff));
            bytes.Append((byte)((maxTime >> 24) & 0xff));
            bytes.Append((byte)((maxTime >> 16) & 0xff));
            bytes.Append((byte)((maxTime >> 8) & 0xff));
            bytes.Append((byte)((maxTime >> 0) & 0xff));
            bytes.Append((byte)((reCycle >> 24) & 0xff));
            bytes.Append((byte)((reCycle >> 16) & 0xff));
            bytes.Append((byte)((reCycle >> 8) & 0xff));
            bytes.Append((byte)((reCycle >> 0) & 0xff));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_startInventoryEx,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// The payload is the same 12 bytes as startReadTagsE710, sent under startInventoryExtTid.
        /// TID data in records is split out only when the stored OperationMode is 160.
        /// </summary>
        private bool startReadTagsWithTidE710(uint maxTags, uint maxTime, uint reCycle)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)((maxTags >> 24) & 0xff));
            bytes.Append((byte)((maxTags >> 16) & 0xff));
            bytes.Append((byte)((maxTags >> 8) & 0xff));
            bytes.Append((byte)((maxTags >> 0) & 0xff));
            bytes.Append((byte)((maxTime >> 24) & 0xff));
            bytes.Append((byte)((maxTime >> 16) & 0xff));
            bytes.Append((byte)((maxTime >> 8) & 0xff));
            bytes.Append((byte)((maxTime >> 0) & 0xff));
            bytes.Append((byte)((reCycle >> 24) & 0xff));
            bytes.Append((byte)((reCycle >> 16) & 0xff));
            bytes.Append((byte)((reCycle >> 8) & 0xff));
            bytes.Append((byte)((reCycle >> 0) & 0xff));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_startInventoryExtTid,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Sends the EPC prefixed by its length byte as writeTagEpc. Every E710 read, write, kill
        /// and lock sends this first, and its result is not checked before the access packet
        /// follows.
        /// </summary>
        private bool setTagEPCE710(byte[] epc)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)epc.Length);
            for (int i = 0; i < epc.Length; i++)
            {
                bytes.Append(epc[i]);
            }
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_writeTagEpc,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// The payload is a bank byte, a 32-bit big-endian start address, one length byte, then the
        /// 32-bit password; a dataLen above 255 is cut by the byte cast. A null EPC returns false
        /// before anything is sent, while an empty EPC still sends a zero-length EPC packet.
        /// </summary>
        private bool readFromTagMemoryE710(Int64 accessPw, byte[] epc, int memBank, int startAddr, int dataLen)
        {
            if (epc == null)
            {
                return false;
            }

            this.setTagEPCE710(epc);

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)(memBank));
            bytes.Append((byte)((startAddr >> 24) & 0xff));
            bytes.Append((byte)((startAddr >> 16) & 0xff));
            bytes.Append((byte)((startAddr >> 8) & 0xff));
            bytes.Append((byte)((startAddr >> 0) & 0xff));
            bytes.Append((byte)(dataLen));
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_ReadTagMemory,
                            bytes.GetByteArray()));
        }

        private bool readFromTagMemoryLongE710(Int64 accessPw, byte[] epc, int memBank, int startAddr, int dataLen)
        {
            if (epc == null)
            {
                return false;
            }

            this.setTagEPCE710(epc);

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)(memBank));
            bytes.Append((byte)((startAddr >> 24) & 0xff));
            bytes.Append((byte)((startAddr >> 16) & 0xff));
            bytes.Append((byte)((startAddr >> 8) & 0xff));
            bytes.Append((byte)((startAddr >> 0) & 0xff));
            bytes.Append((byte)(dataLen));
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_ReadTagMemory,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Unlike the PHY write, no word count is sent; the data bytes sit directly between the
        /// 32-bit start address and the password. A null or empty EPC or data returns false before
        /// the EPC packet.
        /// </summary>
        private bool writeToTagMemoryE710(Int64 accessPw, byte[] epc, int memBank, int startAddr, byte[] data)
        {
            if (epc == null || data == null)
            {
                return false;
            }

            if (epc.Length == 0 || data.Length == 0)
            {
                return false;
            }

            this.setTagEPCE710(epc);

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)(memBank));
            bytes.Append((byte)((startAddr >> 24) & 0xff));
            bytes.Append((byte)((startAddr >> 16) & 0xff));
            bytes.Append((byte)((startAddr >> 8) & 0xff));
            bytes.Append((byte)((startAddr >> 0) & 0xff));
            bytes.Append(data);
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_WriteTagMemory,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Same layout as writeToTagMemoryE710, sent under the BlockWrite command.
        /// </summary>
        private bool BlockwriteToTagMemoryE710(Int64 accessPw, byte[] epc, int memBank, int startAddr, byte[] data)
        {
            if (epc == null || data == null)
            {
                return false;
            }

            if (epc.Length == 0 || data.Length == 0)
            {
                return false;
            }

            this.setTagEPCE710(epc);

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)(memBank));
            bytes.Append((byte)((startAddr >> 24) & 0xff));
            bytes.Append((byte)((startAddr >> 16) & 0xff));
            bytes.Append((byte)((startAddr >> 8) & 0xff));
            bytes.Append((byte)((startAddr >> 0) & 0xff));
            bytes.Append(data);
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_BlockWrite,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// After the EPC packet, the kill password and recom are each sent as 4 big-endian bytes.
        /// </summary>
        private bool killTagE710(Int64 killPw, byte[] epc, int recom)
        {
            if (epc == null || epc.Length == 0)
            {
                return false;
            }

            this.setTagEPCE710(epc);

            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)((killPw >> 24) & 0xff));
            bytes.Append((byte)((killPw >> 16) & 0xff));
            bytes.Append((byte)((killPw >> 8) & 0xff));
            bytes.Append((byte)((killPw >> 0) & 0xff));
            bytes.Append((byte)((recom >> 24) & 0xff));
            bytes.Append((byte)((recom >> 16) & 0xff));
            bytes.Append((byte)((recom >> 8) & 0xff));
            bytes.Append((byte)((recom >> 0) & 0xff));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_killTag,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// lockData is split into its decimal ones digit and the rest: 23 gives bytes 3 and 2.
        /// Values of 2560 or more overflow the second byte cast.
        /// </summary>
        private bool lockTagMemoryE710(Int64 accessPw, byte[] epc, int lockData)
        {
            if (epc == null || epc.Length == 0)
            {
                return false;
            }

            this.setTagEPCE710(epc);

            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)(lockData % 10));
            bytes.Append((byte)(lockData / 10));
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));
            return BcpProtocol.Instance.SendBytePktE710(
                        BcpProtocol.Instance.BuildE710CmdPacketByte(
                            0,
                            (byte)Cmd.CMD_E710_lockTag,
                            bytes.GetByteArray()));
        }

        /// DR900D511 extension commands
        /// Applied: FW_1.0.3.0 version 
        /// <summary>
        /// Create/renew optimized FH table about current environment
        /// must be done this function before operate inventory and read/write commands
        /// if not, scheduled channel is operated or LBT operation can be sometimes failed
        /// //not support DR900AXXX
        /// </summary>
        private bool setOptimumFHTableE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_setFHOpTable,
                                        null));
        }

        /// <summary>
        /// Get current FH extension mode
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getFHModeE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_getFHMode,
                                        null));
        }

        /// <summary>
        /// Set FH extension mode
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="mode">FH mode</param>
        private bool setFHModeE710(int mode)
        {
            if ((mode == 0) || (mode == 1))
            {
                return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_setFHMode,
                                        new byte[] { (byte)mode }));
            }

            return false;
        }

        /// <summary>
        /// Get current reference level for determinating interference in FH extension mode
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getFHModeRefLevelE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_getFHModeRefLevel,
                                        null));
        }

        /// <summary>
        /// Set reference level for determinating interference in FH extension mode
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="level">level value (range 0~255)</param>
        private bool setFHModeRefLevelE710(int level)
        {
            if (level >= 0 && level <= 0xFF)
            {
                return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_setFHModeRefLevel,
                                        new byte[] { (byte)level }));
            }

            return false;
        }

        /// <summary>
        /// Get strength of interference
        /// NOTE) This command does not support POE-R Module
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getRSSIE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_requestRSSI,
                                        null));
        }
        
        private bool getTemperatureE710()
        {
            return BcpProtocol.Instance.SendBytePktE710(
                                BcpProtocol.Instance.BuildE710CmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_E710_getTemperature,
                                        null));
        }        

        /// <summary>
        /// Inverts only the significant bits of n. The value is broken into binary digits, most
        /// significant first, each digit is flipped, and the digits are summed back. 5 (101) gives
        /// 2 (010), and 0 gives 0 because it has no digits. The sum accumulates into n, which the
        /// division loop has already reduced to 0 for non-negative input.
        /// </summary>
        private int onesComplement(int n)
        {
            ArrayList byteList = new ArrayList();
            while (n != 0)
            {
                byteList.Add(n % 2);
                n /= 2;
            }
            byteList.Reverse();


            for (int i = 0; i < byteList.Count; i++)
            {
                if (Convert.ToInt32(byteList[i]) == 0)
                {
                    byteList[i] = 1;
                }
                else
                {
                    byteList[i] = 0;
                }
            }

            int x = 1;
            for (int i = byteList.Count - 1; i >= 0; i--)
            {
                n += Convert.ToInt32(byteList[i]) * x;
                x *= 2;
            }

            return n;
        }

        public void setIsCmdRunning(Byte cmdState)
        {
            cmdRunningState = cmdState;
        }

        public Byte isCmdRunning()
        {

            return cmdRunningState;
        }

        /// <summary>
        /// Reader Info
        /// //not support DR900AXXX
        /// </summary>
        private bool getReaderInfoPHY(int type)
        {
            // The report type is the only payload byte, and the reply reaches onReaderInfoReceived
            // as raw payload.
            Byte[] d = new byte[1];
            d[0] = (byte)type;
            return BcpProtocol.Instance.SendBytePkt(BcpProtocol.Instance.BuildCmdPacketByte(0, (byte)Cmd.CMD_getReaderInfo, d));
        }

        /// <summary>
        /// Get RF Region
        /// </summary>
        /// <returns></returns>
        private bool getRegionPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                    BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_getRegion,
                            null));
        }

        /// <summary>
        /// Set RF Region
        /// </summary>
        /// <param name="region"></param>
        private bool setRegionPHY(int region)
        {
            // The region is sent as one byte with no range check, unlike the E710 path.
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                                                    0,
                                                    (byte)Cmd.CMD_setRegion,
                                                    new Byte[] { (byte)region }));
        }

        /// <summary>
        /// Select setting
        /// </summary>
        /// <returns></returns>
        private bool getSelectParamPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                                    0,
                                                    (byte)Cmd.CMD_getSelectParam,
                                                    null));
        }

        /// <summary>
        /// Const for DR900AXX
        /// target  3 bits   000
        /// action  3 bits   000
        /// memory  2 bits   00
        ///
        /// 8 bits combine with target(3 bits) + action(3 bits) + memory (2 bits)
        ///
        /// mask pointer 32 bits
        ///
        /// mask length    8 bits
        ///
        /// mask trincate 8 bits
        ///
        /// mask     n bits
        /// </summary>
        /// <param name="target"></param>
        /// <param name="action"></param>
        /// <param name="memBank"></param>
        /// <param name="pointer"></param>
        /// <param name="length"></param>
        /// <param name="truncate"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        private bool setSelectParamPHY(int target, int action, int memBank, Int64 pointer, int length, int truncate, byte[] mask)
        {
            // The header is 7 bytes: the packed target/action/bank byte, two zero bytes, the
            // pointer's low 16 bits big-endian, length and truncate. Values are not masked, so
            // target and action must fit 3 bits and bank 2 bits; target 1, action 2, bank 1 packs
            // to 0x29.
            ByteBuilder bytes = new ByteBuilder();

            Byte[] selectHeader = new byte[7];

            selectHeader[0] = (byte)((target << 5) + (action << 2) + memBank);
            selectHeader[1] = 0x00;
            selectHeader[2] = 0x00;
            selectHeader[3] = (byte)((pointer & 0xFF00) >> 8);
            selectHeader[4] = (byte)(pointer & 0x00FF);
            selectHeader[5] = (byte)(length);
            selectHeader[6] = (byte)truncate;

            if (mask != null && mask.Length != 0)
            {
                bytes.Append(selectHeader);
                bytes.Append(mask);
            }
            else
            {
                return false;
            }

            return BcpProtocol.Instance.SendBytePkt(BcpProtocol.Instance.BuildCmdPacketByte(0, (byte)Cmd.CMD_PHY_setSelectParam, bytes.GetByteArray()));
        }

        /// <summary>
        /// Get Query Param
        /// </summary>
        /// <returns></returns>
        private bool getQueryParamPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_PHY_getQueryParam,
                                null));
        }

        /// <summary>
        /// Set Query param
        /// </summary>
        /// <param name="dr"></param>
        /// 2bits
        /// <param name="m"></param>
        /// 3bits
        /// <param name="trext"></param>
        /// 1bits
        /// <param name="sel"></param>
        /// 2bits
        /// <param name="session"></param>
        /// 2bits
        /// <param name="target"></param>
        /// 1bits
        /// <param name="q"></param>
        /// 4bits
        private bool setQueryParamPHY(int dr, int m, int trext, int sel, int session, int target, int q)
        {
            // This is the inverse of the PHY query decoding: m 1, sel 1 and q 4, with the others
            // 0, give bytes 0x24 0x20. Inputs are not masked, so each must fit its field width.
            byte[] d = new byte[2];
            d[0] = (byte)((dr << 7) + (m << 5) + (trext << 4) + (sel << 2) + (session << 0));
            d[1] = (byte)((target << 7) + (q << 3));

            return BcpProtocol.Instance.SendBytePkt(BcpProtocol.Instance.BuildCmdPacketByte(0, (byte)Cmd.CMD_PHY_setQueryParam, d));
        }

        /// <summary>
        /// Get Ch
        /// </summary>
        /// <returns></returns>
        private bool getChannelPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_getChannel,
                                null));
        }

        /// <summary>
        /// Set Ch
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="chOffset"></param>
        private bool setChannelPHY(int ch, int chOffset)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((byte)ch);
            bytes.Append((byte)chOffset);

            return BcpProtocol.Instance.SendBytePkt(BcpProtocol.Instance.BuildCmdPacketByte(0, (byte)Cmd.CMD_setChannel, bytes.GetByteArray()));
        }

        private bool getFhLbtParamPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_getFhLbtParam,
                            null));
        }

        private bool setFhLbtParamPHY(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw)
        {
            // The field order matches the PHY getFhLbtParam reply: rTime, iTime, csTime and
            // rfLevel as 16-bit values, then fh, lbt and cw as single bytes.
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((UInt16)rTime);
            bytes.Append((UInt16)iTime);
            bytes.Append((UInt16)csTime);
            bytes.Append((UInt16)rfLevel);
            bytes.Append((byte)fh);
            bytes.Append((byte)lbt);
            bytes.Append((byte)cw);

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_setFhLbtParam,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Get Tx Power
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getOutputPowerLevelPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                    BcpProtocol.Instance.BuildCmdPacketByte(
                                                0,
                                                (byte)Cmd.CMD_getOutputPowerLevel,
                                                null));
        }
        /// <summary>
        /// Set Tx Power
        /// </summary>
        /// <param name="power"></param>
        ///
        private bool setOutputPowerLevelPHY(int power)
        {
            // Power is sent as 16-bit big-endian, so 270 becomes 01 0E. Levels of 200 or more
            // first send gain mode 0 and lower ones 1, followed by a 100 ms pause; only the power
            // packet's result is returned.
            byte[] d = new byte[2];
            d[0] = (byte)((power & 0xff00) >> 8);
            d[1] = (byte)(power & 0x00ff);

            if (power >= 200)
            {
                BcpProtocol.Instance.SendBytePkt(
                   BcpProtocol.Instance.BuildCmdPacketByte(
                       0,
                       (byte)Cmd.CMD_setGainMode,
                       new byte[1]));
            }
            else
            {
                BcpProtocol.Instance.SendBytePkt(
                   BcpProtocol.Instance.BuildCmdPacketByte(
                       0,
                       (byte)Cmd.CMD_setGainMode,
                       new byte[] { 0x01 }));
            }

            Thread.Sleep(100);

            return BcpProtocol.Instance.SendBytePkt(
                BcpProtocol.Instance.BuildCmdPacketByte(
                                                0,
                                                (byte)Cmd.CMD_setOutputPowerLevel,
                                                d));

        }

        private bool setGainModePHY(int mode)
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_setGainMode,
                            new byte[] { (byte)mode }));
        }

        /// <summary>
        /// Get Gain Mode
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getGainModePHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_getGainMode,
                                null));
        }

        private bool setRfCwPHY(int control)
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_setRfCW,
                            new byte[] { (byte)control }));
        }

        /// <summary>
        /// read command using .28 version rcpapi
        /// </summary>
        /// <param name="accessPw"></param>
        /// <param name="epc"></param>
        /// <param name="memBank"></param>
        /// <param name="startAddr"></param>
        /// <param name="dataLen"></param>
        /// <returns></returns>
        private bool readFromTagMemoryPHY(Int64 accessPw, byte[] epc, int memBank, int startAddr, int dataLen)
        {
            // The payload is the 32-bit big-endian password, a zero byte, the EPC length and EPC
            // bytes, the bank, then a 16-bit start address and length. The write, kill and lock
            // packets start with the same prefix.
            if (epc == null)
            {
                return false;
            }

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));
            bytes.Append((sbyte)0x00);
            bytes.Append((byte)(epc.Length));

            for (int i = 0; i < epc.Length; i++)
                bytes.Append(epc[i]);

            bytes.Append((byte)(memBank));
            bytes.Append((UInt16)startAddr);
            bytes.Append((UInt16)dataLen);

            return BcpProtocol.Instance.SendBytePkt(BcpProtocol.Instance.BuildCmdPacketByte(0, (byte)Cmd.CMD_PHY_ReadTagMemory, bytes.GetByteArray()));
        }

        /// <summary>
        /// mask command is enable in .30
        /// not support to mask operation
        /// 
        /// not support DR900AXXX
        /// </summary>
        /// <param name="accessPw"></param>
        /// <param name="epc"></param>
        /// <param name="memBank"></param>
        /// <param name="startAddr"></param>
        /// <param name="dataLen"></param>
        /// <returns></returns>
        private bool readFromTagMemoryLongPHY(Int64 accessPw, byte[] epc, int memBank, int startAddr, int dataLen)
        {

            // Same layout as readFromTagMemoryPHY, sent as ReadLongTagMemory, whose reply ParseRsp
            // splits into address, word count and data.
            if (epc == null)
            {
                return false;
            }

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));
            bytes.Append((sbyte)0x00);
            bytes.Append((byte)(epc.Length));

            for (int i = 0; i < epc.Length; i++)
                bytes.Append(epc[i]);

            bytes.Append((byte)(memBank));
            bytes.Append((ushort)startAddr);
            bytes.Append((ushort)dataLen);

            return BcpProtocol.Instance.SendBytePkt(
                BcpProtocol.Instance.BuildCmdPacketByte(
                        0,
                        (byte)Cmd.CMD_PHY_ReadLongTagMemory,
                        bytes.GetByteArray()));
        }

        /// <summary>
        /// Get Current Session 
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getSessionPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                    BcpProtocol.Instance.BuildCmdPacketByte(
                                                0,
                                                (byte)Cmd.CMD_getSession,
                                                null));
        }

        /// <summary>
        /// Set Session 
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        private bool setSessionPHY(int session)
        {
            // Accepts 0-3 and also 0xF0; other values of 4 or more return false.
            if ((session >= 4) && (session != 0xf0))
            {
                return false;
            }
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_setSession,
                            new byte[] { (byte)session }));
        }

        /// <summary>
        /// Get FH Table 
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getFHTablePHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                    BcpProtocol.Instance.BuildCmdPacketByte(
                                                0,
                                                (byte)Cmd.CMD_getFHTable,
                                                null));
        }

        /// <summary>
        /// Set FH Table
        /// Last input must be 0xFE
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private bool setFHTablePHY(byte[] table)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append(table);
            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_setFHTable,
                                bytes.GetByteArray()));
        }

        private bool getModulationPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                    BcpProtocol.Instance.BuildCmdPacketByte(
                                                0,
                                                (byte)Cmd.CMD_getModulation,
                                                null));
        }

        private bool setModulationPHY(int blf, int rxMod, int dr)
        {
            ByteBuilder bytes = new ByteBuilder();
            // A fixed 255 byte comes before blf, rxMod and dr.
            bytes.Append((byte)255);
            bytes.Append((UInt16)blf);
            bytes.Append((byte)rxMod);
            bytes.Append((byte)dr);
            return BcpProtocol.Instance.SendBytePkt(
                           BcpProtocol.Instance.BuildCmdPacketByte(
                               0,
                               (byte)Cmd.CMD_setModulation,
                               bytes.GetByteArray()));
        }

        private bool getAntiColModePHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                    BcpProtocol.Instance.BuildCmdPacketByte(
                                                0,
                                                (byte)Cmd.CMD_getAntiColMode,
                                                null));
        }

        private bool setAntiColModePHY(int mode)
        {
            if ((mode == 0) || (mode == 1) || (mode == 3))
            {
                return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_setAntiColMode,
                                new byte[] { (byte)mode }));
            }

            return false;
        }

        /// <summary>
        /// The same marshalled bytes as the E710 path, sent under the X510 command.
        /// </summary>
        private bool SetUserSettingPHY(DR90XUserSettings setting)
        {
            ByteBuilder bytes = new ByteBuilder();

            bytes.Append(StructToByte(setting));

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_X510_setUserSetting,
                                bytes.GetByteArray()));
        }

        private bool GetUserSettingPHY()
        {
            // A single zero byte forms the request payload.
            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((sbyte)0x00);
            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                    0,
                                    (byte)Cmd.CMD_X510_getUserSetting,
                                    bytes.GetByteArray()));
        }

        private bool GetMCUVersionPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                    0,
                                    (byte)Cmd.CMD_X510_getMCUVersion,
                                    null));
        }

        private bool FactoryResetPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                    0,
                                    (byte)Cmd.CMD_X510_FactoryReset,
                                    null));
        }

        /// <summary>
        /// Start Auto Read
        /// </summary>
        /// <param name="maxTags"></param>
        /// num of max tags
        /// <param name="maxTime"></param>
        /// time out (ex> 0 = 2sec, 1=4sec ....)
        /// <param name="reCycle"></param>
        /// recycle time 
        private bool startReadTagsPHY(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            ByteBuilder bytes = new ByteBuilder();
            // maxTags and maxTime are cut to their low byte, so 300 becomes 44, and reCycle is cut
            // to 16 bits.
            bytes.Append((sbyte)0x02);// Tgigger = 2
            bytes.Append((byte)maxTags);
            bytes.Append((byte)maxTime);
            bytes.Append((UInt16)reCycle);

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_PHY_startInventory,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Read 
        /// </summary>
        /// <param name="startAddr"></param>
        /// <param name="dataLen"></param>
        /// <param name="accessPw"></param>
        private bool startReadTagsWithUserPHY(int startAddr, byte dataLen, Int64 accessPw)
        {
            ByteBuilder bytes = new ByteBuilder();

            // A fixed 0xB0 byte comes before the 16-bit start address, the length byte and the
            // 32-bit big-endian password.
            bytes.Append((byte)0xB0);
            bytes.Append((UInt16)startAddr); //mRdStartAddr
            bytes.Append((byte)dataLen); // mRdDataLen
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_PHY_startInventoryExtTag,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Stop Auto Read All Tags
        /// </summary>
        private bool stopReadTagsPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_stopInventory,
                            null));
        }

        /// <summary>
        /// Start Auto Read 
        /// </summary>
        /// <param name="maxTags"></param>
        /// num of max tags
        /// <param name="maxTime"></param>
        ///time out (ex> 0=2sec, 1=4sec ....)
        /// <param name="reCycle"></param>
        ///Recycle time
        private bool startReadTagsWithRssiPHY(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            ByteBuilder bytes = new ByteBuilder();
            bytes.Append((sbyte)0x02);   //Tgigger = 2
            bytes.Append((byte)maxTags);
            bytes.Append((byte)maxTime);
            bytes.Append((UInt16)reCycle);

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_PHY_startInventoryRssi,
                            bytes.GetByteArray()));
        }

        /// <summary>
        /// Inventory the tags including User, TID field
        /// NOTE) Applied only to E-series chipset ModelName
        /// </summary>
        /// <param name="maxTags"></param>
        /// <param name="maxTime"></param>
        /// <param name="reCycle"></param>
        /// <returns></returns>
        /// 
        private bool startReadTagsWithTidPHY(UInt32 maxTags, UInt32 maxTime, UInt32 reCycle)
        {
            ByteBuilder bytes = new ByteBuilder();

            // There is no leading trigger byte here, unlike the other PHY inventory starts;
            // replies are split into EPC and TID under startInventoryExtTag.
            bytes.Append((byte)maxTags);
            bytes.Append((byte)maxTime);
            bytes.Append((UInt16)reCycle);

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_startInventoryExtTag,
                            bytes.GetByteArray()));
        }

        private bool writeToTagMemoryPHY(Int64 accessPw, byte[] epc, int memBank, int startAddr, byte[] data)
        {
            if (epc == null || data == null)
            {
                return false;
            }

            if (epc.Length == 0 || data.Length == 0)
            {
                return false;
            }

            ByteBuilder bytes = new ByteBuilder();

            // After the shared prefix come the bank, a 16-bit start address, the word count
            // data.Length / 2 and then the data; 6 bytes are announced as 3 words. Callers pass
            // whole words, since an odd final byte is appended but not counted.
            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));
            bytes.Append((sbyte)0x00);
            bytes.Append((byte)(epc.Length));

            for (int i = 0; i < epc.Length; i++)
                bytes.Append(epc[i]);

            bytes.Append((byte)(memBank));
            bytes.Append((UInt16)startAddr);
            bytes.Append((UInt16)(data.Length / 2));

            bytes.Append(data);

            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(0,
                                                (byte)Cmd.CMD_PHY_WriteTagMemory,
                                                bytes.GetByteArray()));
        }

        private bool BlockwriteToTagMemoryPHY(Int64 accessPw, byte[] epc, int memBank, int startAddr, byte[] data)
        {
            if (epc == null || data == null)
            {
                return false;
            }

            if (epc.Length == 0 || data.Length == 0)
            {
                return false;
            }

            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));
            bytes.Append((sbyte)0x00);
            bytes.Append((byte)(epc.Length));

            for (int i = 0; i < epc.Length; i++)
                bytes.Append(epc[i]);

            bytes.Append((byte)(memBank));
            bytes.Append((UInt16)startAddr);
            bytes.Append((UInt16)(data.Length / 2));

            bytes.Append(data);

            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(0,
                                                (byte)Cmd.CMD_PHY_WriteLongTagMemory,
                                                bytes.GetByteArray()));
        }

        private bool killTagPHY(Int64 killPw, byte[] epc, int recom)
        {
            /// check error for intermidiate response
            /// EPC must selected before using this method
            /// because it is protect to kill others

            if (epc == null || epc.Length == 0)
            {
                return false;
            }

            // After the password, zero byte and EPC prefix, recom is sent as its low byte only.
            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)((killPw >> 24) & 0xff));
            bytes.Append((byte)((killPw >> 16) & 0xff));
            bytes.Append((byte)((killPw >> 8) & 0xff));
            bytes.Append((byte)((killPw >> 0) & 0xff));
            bytes.Append((sbyte)0x00);
            bytes.Append((byte)(epc.Length));

            for (int i = 0; i < epc.Length; i++)
                bytes.Append(epc[i]);

            bytes.Append((byte)recom);

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_PHY_killTag,
                            bytes.GetByteArray()));
        }

        private bool lockTagMemoryPHY(Int64 accessPw, byte[] epc, int lockData)
        {
            /// check error for intermidiate response
            /// lock to others tag
            /// EPC must selected

            if (epc == null || epc.Length == 0)
            {
                return false;
            }

            // lockData is sent as its low 24 bits, big-endian, so 0x0C0300 becomes 0C 03 00.
            ByteBuilder bytes = new ByteBuilder();

            bytes.Append((byte)((accessPw >> 24) & 0xff));
            bytes.Append((byte)((accessPw >> 16) & 0xff));
            bytes.Append((byte)((accessPw >> 8) & 0xff));
            bytes.Append((byte)((accessPw >> 0) & 0xff));
            bytes.Append((sbyte)0x00);
            bytes.Append((byte)(epc.Length));

            for (int i = 0; i < epc.Length; i++)
                bytes.Append(epc[i]);

            bytes.Append((byte)((lockData >> 16) & 0xff));
            bytes.Append((byte)((lockData >> 8) & 0xff));
            bytes.Append((byte)((lockData >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                            0,
                            (byte)Cmd.CMD_setLockTag,
                            bytes.GetByteArray()));
        }

        private bool updateRegistryPHY(int action)
        {
            return BcpProtocol.Instance.SendBytePkt(
                        BcpProtocol.Instance.BuildCmdPacketByte(
                                0,
                                (byte)Cmd.CMD_PHY_UpdateRegistry,
                                null));
        }

        private bool setOptimumFHTablePHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                         BcpProtocol.Instance.BuildCmdPacketByte(
                                 0,
                                 (byte)Cmd.CMD_setFHOptimumTable,
                                 null));
        }

        private bool getFHModePHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_getFHMode,
                                        null));
        }

        /// <summary>
        /// Set FH extension mode
        /// //not support DR900AXXX
        /// </summary>
        /// <param name="mode">FH mode</param>
        private bool setFHModePHY(int mode)
        {
            return BcpProtocol.Instance.SendBytePkt(
                            BcpProtocol.Instance.BuildCmdPacketByte(
                                    0,
                                    (byte)Cmd.CMD_setFHMode,
                                    new byte[] { (byte)mode }));
        }

        /// <summary>
        /// Get current reference level for determinating interference in FH extension mode
        /// //not support DR900AXXX
        /// </summary>
        /// <returns></returns>
        private bool getFHModeRefLevelPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_getFHModeRefLevel,
                                        null));
        }

        private bool setFHModeRefLevelPHY(int level)
        {
            if (level >= 0 && level <= 0xFF)
            {
                return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_setFHModeRefLevel,
                                        new byte[] { (byte)level }));
            }

            return false;
        }

        private bool getRSSIPHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_getRSSI,
                                        null));
        }

        private bool RcpApistartReadSendModeTagsWithTidPHY(UInt16 MinPwr, UInt16 MaxPwr, UInt16 SleepTime, UInt16 Timeout)
        {
            ByteBuilder bytes = new ByteBuilder();
            // The wire order is MinPwr, SleepTime, MaxPwr, Timeout, which differs from the
            // parameter order; each value is sent as 2 big-endian bytes.
            bytes.Append((byte)((MinPwr >> 8) & 0xff));
            bytes.Append((byte)((MinPwr >> 0) & 0xff));
            bytes.Append((byte)((SleepTime >> 8) & 0xff));
            bytes.Append((byte)((SleepTime >> 0) & 0xff));
            bytes.Append((byte)((MaxPwr >> 8) & 0xff));
            bytes.Append((byte)((MaxPwr >> 0) & 0xff));
            bytes.Append((byte)((Timeout >> 8) & 0xff));
            bytes.Append((byte)((Timeout >> 0) & 0xff));

            return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_PHY_startSendModeInventoryExt,
                                        bytes.GetByteArray()));
        }

        private bool getTemperaturePHY()
        {
            return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        0,
                                        (byte)Cmd.CMD_X510_getTemperature,
                                        null));
        }

        /// <summary>
        /// Accepts a complete raw frame of at least 6 bytes with 0xBB first, 0x00 second and 0x7E
        /// last, the same outer bytes buildPacketErrCase writes. Bytes from index 5 up to the last
        /// byte become the payload, and byte 2 is the command for the rebuilt frame. An 8-byte
        /// frame keeps bytes 5 and 6, and bytes 3 and 4 are rebuilt by BuildCmdPacketByte.
        /// </summary>
        private bool nativeBcpPHY(byte[] Bcp)
        {
            if (Bcp == null) return false;
            if (Bcp.Length < 6) return false;
            if (Bcp[0] != 0xBB) return false;
            if (Bcp[1] != 0x00) return false;
            if (Bcp[Bcp.Length - 1] != 0x7E) return false;

            ByteBuilder bytes = new ByteBuilder();
            for (int i = 5; i < Bcp.Length - 1; i++)
            {
                bytes.Append(Bcp[i]);
            }

            return BcpProtocol.Instance.SendBytePkt(
                                BcpProtocol.Instance.BuildCmdPacketByte(
                                        Bcp[1],
                                        Bcp[2],
                                        bytes.GetByteArray()));
        }

        /// <summary>
        /// Reports BcpConst.LIBVERSION only while the port is open, and null otherwise.
        /// </summary>
        public String getRFIDLibraryVersion()
        {
            if (this.isOpened())
            {
                return BcpConst.LIBVERSION;
            }

            return null;
        }

        /// <summary>
        /// For Internal USE Only
        /// </summary>
        /// <param name="nMsg"></param>
        /// <param name="nCmd"></param>
        /// <param name="ArgByte"></param>
        /// <returns></returns>
        private Byte[] buildPacketErrCase(byte nMsg, byte nCmd, byte[] ArgByte)
        {
            // Builds a PHY-style frame locally so readFromTagMemory can push a zero-length result
            // through ParseRsp. The layout is 0xBB, message, the command at index 2, a 16-bit
            // length, the argument bytes, and 0x7E.
            ByteBuilder buf = new ByteBuilder();

            UInt16 len;
            if (ArgByte != null)
                len = (UInt16)ArgByte.Length;
            else
                len = 0;

            buf.Append((byte)(0xBB));
            buf.Append(nMsg);
            buf.Append(nCmd);
            buf.Append(len);
            buf.Append(ArgByte);
            buf.Append((sbyte)(0x7E));

            return (buf.GetByteArray());
        }

        /// <summary>
        /// For Internal USE Only
        /// </summary>
        /// <param name="nMsg"></param>
        /// <param name="nCmd"></param>
        /// <param name="ArgByte"></param>
        /// <returns></returns>
        private Byte[] buildPacketErrE710Case(byte nMsg, byte nCmd, byte[] ArgByte)
        {
            // Builds an E710-style frame with the command at index 7 and the arguments from index
            // 8, where ParseRspE710 expects them. Byte 3 is 3 when nMsg is 1 and 1 otherwise, and
            // the length is one byte at index 5 with index 4 zero. ArgByte must not be null, since
            // its length is read.
            byte ErrCode = 0x01;

            if (nMsg.Equals((byte)1))
            {
                ErrCode = 0x03;
            }
            else
            {
                ErrCode = 0x01;
            }

            ByteBuilder buf = new ByteBuilder();

            buf.Append((byte)(0xB3));
           
            buf.Append((byte)(0xB0));
            buf.Append((sbyte)(0x00));
            buf.Append(ErrCode);
            buf.Append((sbyte)(0x00));
            buf.Append((byte)(ArgByte.Length));
            buf.Append(nMsg);
            buf.Append(nCmd);
            buf.Append(ArgByte);
            

            return (buf.GetByteArray());
        }

        private void printArray(Byte[] arr)
        {
            Console.WriteLine();
            foreach (byte b in arr)
            {
                Console.Write(" ");
                Console.Write(b.ToString("X"));
            }
        }
    }
}
