/*
 * Defines the byte result codes a reader reply can carry, plus the event-argument types that hand
 * parsed reply data to listeners. Each args class only holds data: the raiser fills its settable
 * properties before firing the event, and handlers read them. No checks or copies happen here, so
 * arrays reach every handler by reference.
 */
using System;
using Cydevik.Driver;
using System.Timers;

namespace Cydevik.Bcp
{
    /// <summary>
    /// The codes are byte constants, so comparing one to an int reply element widens it implicitly.
    /// Every value is distinct, so a code maps to exactly one name.
    /// </summary>
    public class BcpConstants
    {
        public const byte ERR_G2V2_NOT_SUPRT = 0x01;

        public const byte ERR_G2V2_INSUF_PRIVIL = 0x02;

        public const byte ERR_G2V2_MEM_OVRRUN = 0x03;

        public const byte ERR_G2V2_MEM_LOCK = 0x04;

        public const byte ERR_G2V2_CRPT_SUIT_ERR = 0x05;

        public const byte ERR_G2V2_CMD_NOT_ENCAP = 0x06;

        public const byte ERR_G2V2_RESBUF_OVRFLW = 0x07;

        public const byte ERR_G2V2_SECRT_TIMEOUT = 0x08;

        public const byte ERR_G2V2_TIMEOUT = 0x20;

        public const byte ERR_G2V2_INSUF_POW = 0x0B;

        public const byte ERR_G2V2_NON_SPECF_ERR = 0x0F;

        public const byte ERR_UNDF_CMD = 0xE1;

        /// <summary>
        /// Zero is the only value here that means no failure, so a success test is a comparison
        /// against this constant.
        /// </summary>
        public const byte FAIL_NONE = 0x00;

        public const byte ERR_ACCESS_PW = 0x82;

        public const byte ERR_NO_TAG_DETECT = 0x80;

        public const byte ERR_CRC = 0x90;

        public const byte ERR_UART = 0xB0;

        public const byte FAIL_RETRY_ERROR = 0x09;
    }

    internal class onSuccessReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The payload is kept as ints, one array element per item. cmdCode travels with it so one
        /// handler can branch on which command produced it.
        /// </summary>
        public int[] data { get; set; }

        public int cmdCode { get; set; }
    }

    internal class onFailureReceivedEventArgs : EventArgs
    {
        public int[] errCode { get; set; }
    }

    internal class onReaderInfoReceivedEventArgs : EventArgs
    {
        public int[] info { get; set; }
    }

    internal class onRegionReceivedEventArgs : EventArgs
    {
        public int region { get; set; }
    }

    internal class onChannelReceivedEventArgs : EventArgs
    {
        public int ch { get; set; }

        public int chOffset { get; set; }
    }

    internal class onTagMemoryReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Nothing ties wordCnt to data.Length, so a reader should not assume they agree.
        /// </summary>
        public int wordCnt { get; set; }

        public int[] data { get; set; }
    }

    internal class onSessionReceivedEventArgs : EventArgs
    {
        public int session { get; set; }
    }

    internal class onFHTableReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// tblSize is set independently of table, so table.Length may differ from it.
        /// </summary>
        public int tblSize { get; set; }

        public int[] table { get; set; }
    }

    internal class onTagReceivedEventArgs : EventArgs
    {
        public int[] pcEpc { get; set; }
    }

    internal class onTagWithUserReceivedEventArgs : EventArgs
    {
        public int[] pcEpc { get; set; }

        /// <summary>
        /// The user data arrives in the same event as pcEpc, which keeps each pair matched to one
        /// tag.
        /// </summary>
        public int[] user { get; set; }
    }

    internal class onTagWithTidReceivedEventArgs : EventArgs
    {
        public int[] pcEpc { get; set; }

        public int[] tid { get; set; }
    }


    internal class onTagWithRssiReceivedEventArgs : EventArgs
    {
        public int[] pcEpc { get; set; }

        public int rssi { get; set; }
    }

    internal class onFHModeReceivedEventArgs : EventArgs
    {
        public int mode { get; set; }
    }

    internal class onFHModeRefLevelReceivedEventArgs : EventArgs
    {
        public int refLevel { get; set; }
    }

    internal class onNativeReceivedEventArgs : EventArgs
    {
        public int mode { get; set; }
    }

    internal class onGainModeReceivedEventArgs : EventArgs
    {
        public int nGainMode { get; set; }
    }
}
