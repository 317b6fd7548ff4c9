/*
 * Declares fixed-layout value types that the interop marshaller converts to and from raw byte
 * blocks exchanged with RFID readers. One type holds three identification strings, and the other
 * three are variants of the user-settings record. No logic runs here, so correctness depends
 * entirely on field order, field width and packing, which must match the device byte for byte. The
 * two Pack = 1 settings records each marshal to 255 bytes, with a trailing Reserved array sized to
 * reach that total. Under the default ANSI character set every char field marshals as a single
 * byte.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace Cydevik.Bcp {
#region Struct
    /// <summary>
    /// Marshals as 96 bytes: three 32-byte blocks in declaration order. With no StructLayout
    /// attribute, the default sequential layout applies, and because every field is a byte array no
    /// padding arises.
    /// </summary>
    public struct DR900MCUVersion
    {
        /// <summary>
        /// A default instance leaves these arrays null, so allocate each one at the declared
        /// SizeConst length before passing the struct to the marshaller.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] SN; //*< serial number boad (16 ASCII)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] HWVersion; //*< hardware version sub board (16 ASCII)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] FWVersion; //*< firmware version (16 ASCII)
    };

    /// <summary>
    /// Pack = 1 removes all alignment padding, so each field starts right after the previous one.
    /// For example, TagTransDelay starts at offset 31, directly after HidDataFormat at 30.
    /// Serializable affects only .NET serialization, not the native layout.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DR900UserSetting
    {
        
        /// <summary>
        /// Occupies bytes 0 to 3, so the first setting, bLf, starts at offset 4.
        /// </summary>
        public uint Dummy;
        public byte bLf;    //0: Disable LF at the end of tag data, 1: Enable LF at the end of tag data

        public byte ReadMode;   //0: Single reading, 1: Continuous reading
        public byte OperationMode;          //0: Direct (default), 1: Trigger, 2: Autodetection, 3:Hid(not use), 4:Continuous
        public byte UseHID;     //0: Unused, 1: USBHID

        //input index
        public byte prefixLen;
        public byte suffixLen;
        /// <summary>
        /// Each of the eight chars marshals as one ANSI byte, so prefix and suffix together take 16
        /// bytes, at offsets 10 to 25.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] prefix;    //prefix (range: 0 ~ 7 bytes)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] suffix;    //suffix (range: 0 ~ 7 bytes)
        public ushort SingleTimeout;  //Single reading timeout (0~9999 ms), 0=infinity
        public ushort ContinuousTimeout;//Continuous reading timeout (0~9999 ms), 0=infinity
        //ch7(output)
        public byte HidDataFormat;  //0=delete FNC1 '^', 1=insert GroupSeparator Ascii(29) at the end of UID.
        /// <summary>
        /// Signed 16-bit, so negative delays can be stored.
        /// </summary>
        public short TagTransDelay; //-1.5 ~ 2.5 s in 0.5 s step
        public byte BuzzerVolume; //0=low, 1=high
        //ch8 (advanced)
        public byte TriggerType;    //2: on/off, 3: auto, 4:Continuous
        public byte TransferType;    //1:serial, 0:bluetooth, 2:USB
        public byte OverlapTimeout; //range: 25~5000msec
        public char eof;         //End of File, '\0'=None, none prefix or suffix
        public byte InterCharactorDelay;    //inter charactor delay (0~4550 msec, in 10ms), default:20ms (scanmode only)
        public uint DutyCycle;  //range: 50~50000milliseconds
        public uint AccessTimeout;  //range: 500~50000milliseconds
        //RF
        public uint RadioPower; //(cydevik board 90X only), range: 99~298 in deci-dBm, 99~1500 in milli-watt, basic board 3:low, 2:medium, 1:high
        public byte RFMode;  //Specific value:0xff-default mode(1-2-1-2...),Position 0:J.Mode-2, Position 255:M.Mode-2.
        /// <summary>
        /// The slot count doubles with each step: the default 10 gives 2^10 = 1024 slots, and 11
        /// would give 2048.
        /// </summary>
        public byte StartQ;  //(number of slot:2^startQ), default: 10
        /// <summary>
        /// Together with MaxQ this must satisfy MinQ ≤ StartQ ≤ MaxQ. For example, MinQ 8, StartQ
        /// 10 and MaxQ 12 let the slot count range from 256 to 4096.
        /// </summary>
        public byte MinQ;   //default: 10. must be smaller than or equal to start q
        public byte MaxQ;   //default: 10, must be greater than or equal to start q
        public byte Session;             //Session S0-S3
        public byte Region;     //RF indicator. 0=Korea, 1=FCC, 2=ETSI, 3=Japan
        public byte ToggleEn;           //Toggle indicator
        public uint DwellTime;        //This parameter controls for how long that radio will transmit without changing its carrier frequency. This has legal significance only for FCC 902-928 MHz ISM band operation in USA.
        public byte Target;             //Inventoried flag
        public byte SelectFlag;         //What type of tags could participate in inventory
        public byte TargetEn;           //Toggle indicator
        public byte GainMode;           //0: Fixed Gain Mode, 1: Auto Gain Mode
        public byte RssiTrackingEn;     //Rssi Tracking
        public byte removepc;           // 0: don't remove PC, 1: PC removal enable
        public byte UseVerify;          //0: No verification EPC,1: Reader make 2 times read,  2: Reader make 3 times read
        public uint VerifyReadTime;       //range: 500~50000milliseconds
        public byte BuzzerEnable;         //Read Beep
        public byte LedEnable;          //Read LED
        /// <summary>
        /// Pads the record to 255 bytes: LedEnable is the last named byte at offset 74, and 75 +
        /// 180 = 255. Any field added above must be paid for by shrinking this array by the same
        /// width.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 180)]
        public byte[] Reserved;
    };

    /// <summary>
    /// Packed to 1 like the other records, so its offsets match them byte for byte through
    /// VerifyReadTime.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DR901UserSetting
    {
        public uint Dummy;
        public byte bLf;    //0: Disable LF at the end of tag data, 1: Enable LF at the end of tag data

        public byte ReadMode;   //0: Single reading, 1: Continuous reading
        public byte OperationMode;          //0: Direct (default), 1: Trigger, 2: Autodetection, 3:Hid(not use), 4:Continuous
        public byte UseHID;     //0: Unused, 1: USBHID

        //input index
        public byte prefixLen;
        public byte suffixLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] prefix;    //prefix (range: 0 ~ 7 bytes)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] suffix;    //suffix (range: 0 ~ 7 bytes)
        public ushort SingleTimeout;  //Single reading timeout (0~9999 ms), 0=infinity
        public ushort ContinuousTimeout;//Continuous reading timeout (0~9999 ms), 0=infinity
        //ch7(output)
        public byte HidDataFormat;  //0=delete FNC1 '^', 1=insert GroupSeparator Ascii(29) at the end of UID.
        public short TagTransDelay; //-1.5 ~ 2.5 s in 0.5 s step
        public byte BuzzerVolume; //0=low, 1=high
        //ch8 (advanced)
        public byte TriggerType;    //2: on/off, 3: auto, 4:Continuous
        public byte TransferType;    //1:serial, 0:bluetooth, 2:USB
        public byte OverlapTimeout; //range: 25~5000msec
        public char eof;         //End of File, '\0'=None, None prefix or suffix
        public byte InterCharactorDelay;    //inter charactor delay (0~4550 msec, in 10ms), default:20ms (scanmode only)
        public uint DutyCycle;  //range: 50~50000milliseconds
        public uint AccessTimeout;  //range: 500~50000milliseconds
        //RF
        public uint RadioPower; //(cydevik board 90X only), range: 99~298 in deci-dBm, 99~1500 in milli-watt, basic board 3:low, 2:medium, 1:high
        public byte RFMode;  //Specific value:0xff-default mode(1-2-1-2...),Position 0:J.Mode-2, Position 255:M.Mode-2.
        public byte StartQ;  //(number of slot:2^startQ), default: 10
        public byte MinQ;   //default: 10. must be smaller than or equal to start q
        public byte MaxQ;   //default: 10, must be greater than or equal to start q
        public byte Session;             //Session S0-S3
        public byte Region;     //RF indicator. 0=Korea, 1=FCC, 2=ETSI, 3=Japan
        public byte ToggleEn;           //Toggle indicator
        public uint DwellTime;        //This parameter controls for how long that radio will transmit without changing its carrier frequency. This has legal significance only for FCC 902-928 MHz ISM band operation in USA.
        public byte Target;             //Inventoried flag
        public byte SelectFlag;         //What type of tags could participate in inventory
        public byte TargetEn;           //Toggle indicator
        public byte GainMode;           //0: Fixed Gain Mode, 1: Auto Gain Mode
        public byte RssiTrackingEn;     //Rssi Tracking
        public byte removepc;           // 0: don't remove PC, 1: PC removal enable
        /// <summary>
        /// Declared as char, whereas DR900UserSetting uses byte. As an ANSI char it still marshals
        /// to one byte, so the field width is unchanged.
        /// </summary>
        public char UseVerify;          //0: No verification EPC,1: Reader make 2 times read,  2: Reader make 3 times read
        public uint VerifyReadTime;       //range: 500~50000milliseconds
        /// <summary>
        /// This record has no BuzzerEnable or LedEnable bytes and uses 182 reserved bytes. Its
        /// fields run to offset 72, and 73 + 182 = 255.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 182)]
        public byte[] Reserved;
    };

    /// <summary>
    /// Matches the DR900UserSetting layout byte for byte through LedEnable at offset 74, with
    /// reserved1 in place of Dummy. SetAntennaNum and EnableDuplicate then take offsets 75 and 76.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DR90XUserSettings
    {
        public uint reserved1;
        public byte bLf;    //0: Disable LF at the end of tag data, 1: Enable LF at the end of tag data

        public byte ReadMode;   //0: Single reading, 1: Continuous reading
        public byte OperationMode;          //0: Direct (default), 1: Trigger, 2: Autodetection, 3:Hid(not use), 4:Continuous
        public byte UseHID;     //0: Unused, 1: USBHID

        //input index
        public byte prefixLen;
        public byte suffixLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] prefix;    //prefix (range: 0 ~ 7 bytes)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] suffix;    //suffix (range: 0 ~ 7 bytes)
        public ushort SingleTimeout;  //Single reading timeout (0~9999 ms), 0=infinity
        public ushort ContinuousTimeout;//Continuous reading timeout (0~9999 ms), 0=infinity
        //ch7(output)
        public byte HidDataFormat;  //0=delete FNC1 '^', 1=insert GroupSeparator Ascii(29) at the end of UID.
        public short TagTransDelay; //-1.5 ~ 2.5 s in 0.5 s step
        public byte BuzzerVolume; //0=low, 1=high
        //ch8 (advanced)
        public byte TriggerType;    //2: on/off, 3: auto, 4:Continuous
        public byte TransferType;    //1:serial, 0:bluetooth, 2:USB
        public byte OverlapTimeout; //range: 25~5000msec
        public char eof;         //End of File, '\0'=None, None prefix or suffix
        public byte InterCharactorDelay;    //inter charactor delay (0~4550 msec, in 10ms), default:20ms (scanmode only)
        public uint DutyCycle;  //range: 50~50000milliseconds
        public uint AccessTimeout;  //range: 500~50000milliseconds
        //RF
        public uint RadioPower; //(cydevik board 90X only), range: 99~298 in deci-dBm, 99~1500 in milli-watt, basic board 3:low, 2:medium, 1:high
        public byte RFMode;  //Specific value:0xff-default mode(1-2-1-2...),Position 0:J.Mode-2, Position 255:M.Mode-2.
        public byte StartQ;  //(number of slot:2^startQ), default: 10
        public byte MinQ;   //default: 10. must be smaller than or equal to start q
        public byte MaxQ;   //default: 10, must be greater than or equal to start q
        public byte Session;             //Session S0-S3
        public byte Region;     //RF indicator. 0=Korea, 1=FCC, 2=ETSI, 3=Japan
        public byte ToggleEn;           //Toggle indicator
        public uint DwellTime;        //This parameter controls for how long that radio will transmit without changing its carrier frequency. This has legal significance only for FCC 902-928 MHz ISM band operation in USA.
        public byte Target;             //Inventoried flag
        public byte SelectFlag;         //What type of tags could participate in inventory
        public byte TargetEn;           //Toggle indicator
        public byte GainMode;           //0: Fixed Gain Mode, 1: Auto Gain Mode
        public byte RssiTrackingEn;     //Rssi Tracking
        public byte removepc;           // 0: don't remove PC, 1: PC removal enable
        public char UseVerify;          //0: No verification EPC,1: Reader make 2 times read,  2: Reader make 3 times read
        public uint VerifyReadTime;       //range: 500~50000milliseconds
        public byte BuzzerEnable;         //Read Beep
        public byte LedEnable;          //Read LED
        public byte SetAntennaNum;
        public byte EnableDuplicate; 
        /// <summary>
        /// Shrunk to 178 so the record still totals 255 bytes: the named fields end at offset 76,
        /// and 77 + 178 = 255.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
        public byte[] Reserved;
    };
#endregion
}
