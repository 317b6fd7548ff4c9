/*
 * Defines the byte codes for reader commands, failure results and tag access errors, plus two
 * static methods that turn access error numbers into the byte codes reported upward. Two command
 * tables share one byte space: the E710 set, written in hex, and the E910 set, laid out in decimal
 * blocks. Many values mean different commands in the two tables, so a code only has meaning
 * together with the chip family it is sent to. Every member except ACCESS_MODE is a compile-time
 * constant, copied into each caller when that caller is built. ACCESS_MODE is the one piece of
 * shared mutable state.
 */
using System;

namespace Cydevik.Bcp
{
    /// <summary>
    /// Being internal, the class is visible only inside its own assembly, so its public members act
    /// as internal; it holds no instance data, and every member is static or const.
    /// </summary>
    internal class BcpConst
    {
        #region Module related for debug info
        /// <summary>
        /// A const false flag: the compiler drops any block guarded by it, so turning debug output
        /// on means editing this value and rebuilding.
        /// </summary>
        internal const Boolean DEBUG = false;
        #endregion


        #region LIBVERSION
        /// <summary>
        /// The library version string; as a const it is copied into each referencing build, so a
        /// caller keeps the old text until it is recompiled.
        /// </summary>
        public const String LIBVERSION = "1.5.5";
        #endregion


        #region BCP Command Code
        ///////////E710 sccore BCP Command Definition/////////


        public const Byte Bcp_CMD_GET_RD_INF_E710 = 0xEE;            /* 238 */
        /// <summary>
        /// E710 codes are written in hex, with the decimal in the trailing comment. They do not
        /// line up with the E910 table further down: 0x23 here is 35, which the E910 table uses for
        /// READ_C_UII_RSSI. Any lookup or dispatch keyed on the byte alone must therefore also know
        /// which family it serves.
        /// </summary>
        public const Byte Bcp_CMD_GET_REGION_E710 = 0x23;            /*  35 */
        public const Byte Bcp_CMD_SET_REGION_E710 = 0x24;            /*  36 */
        /// <summary>
        /// One of the few codes the two families share: reset is 8 in both tables, as are 0x0F (15)
        /// for GET_AT_RD_PARM and 0x29 (41) for READ_C_DT.
        /// </summary>
        public const Byte Bcp_CMD_CTL_RESET_E710 = 0x08;            /*   8 */
        public const Byte Bcp_CMD_GET_C_SEL_PARM_E710 = 0x1C;        /*  28 */
        public const Byte Bcp_CMD_SET_C_SEL_PARM_E710 = 0x1D;        /*  29 */
        public const Byte Bcp_CMD_REM_C_SEL_PARM_E710 = 0x34;        /*  52 */
        public const Byte Bcp_CMD_GET_SL_FLAG_E710 = 0x16;           /*  22 */
        public const Byte Bcp_CMD_SET_SL_FLAG_E710 = 0x17;           /*  23 */
        public const Byte Bcp_CMD_GET_SELECT_ENABLE_E710 = 0x18;     /*  24 */
        public const Byte Bcp_CMD_SET_SELECT_ENABLE_E710 = 0x19;     /*  25 */
        public const Byte Bcp_CMD_SET_ACCESS_EPC_E710 = 0xA5;        /*  165 */
        public const Byte Bcp_CMD_GET_C_QRY_PARM_E710 = 0x6F;        /* 111 */
        public const Byte Bcp_CMD_SET_C_QRY_PARM_E710 = 0x70;        /* 112 */
        public const Byte Bcp_CMD_GET_AT_RD_PARM_E710 = 0x0F;        /*  15 */
        public const Byte Bcp_CMD_GET_CH_E710 = 0x40;                /*  64 */
        public const Byte Bcp_CMD_SET_CH_E710 = 0x41;                /*  65 */
        public const Byte Bcp_CMD_GET_ENABLE_CH_E710 = 0x36;         /*  54 */
        public const Byte Bcp_CMD_SET_ENABLE_CH_E710 = 0x37;         /*  55 */
        public const Byte Bcp_CMD_GET_FH_LBT_E710 = 0x44;            /*  68 */
        public const Byte Bcp_CMD_SET_FH_LBT_E710 = 0x45;            /*  69 */
        /// <summary>
        /// TX_PWR get and set are 4 and 5 here; in the E910 table 4 and 5 are NIMPLMNT
        /// placeholders, and its TX_PWR pair sits at 21 and 22.
        /// </summary>
        public const Byte Bcp_CMD_GET_TX_PWR_E710 = 0x04;            /*   4 */
        public const Byte Bcp_CMD_SET_TX_PWR_E710 = 0x05;            /*   5 */
        /// <summary>
        /// CW uses separate start and stop codes on E710 (26, 27), whereas the E910 table has a
        /// single SET_CW code, 23.
        /// </summary>
        public const Byte Bcp_CMD_SET_CW_START_E710 = 0x1A;          /*  26 */
        public const Byte Bcp_CMD_SET_CW_STOP_E710 = 0x1B;           /*  27 */
        /// <summary>
        /// Worked collision: a byte of 3 means READ_C_UII here but GET_RD_INF in the E910 table,
        /// while the E710 GET_RD_INF is 0xEE (238).
        /// </summary>
        public const Byte Bcp_CMD_READ_C_UII_E710 = 0x03;            /*   3 */
        /// <summary>
        /// Stop is 0x02 and the extended start is 0x01; E910 uses 1 for CTL_RD_PWR, so the same
        /// byte starts an auto read on one family and is CTL_RD_PWR on the other.
        /// </summary>
        public const Byte Bcp_CMD_STOP_AUTO_READ_E710 = 0x02;        /*   2 */
        public const Byte Bcp_CMD_READ_C_DT_E710 = 0x29;             /*  41 */
        public const Byte Bcp_CMD_READ_C_DT_READ_E710 = 0x25;        /*  37 */
        public const Byte Bcp_CMD_GET_SESSION_E710 = 0x14;           /*  20 */
        public const Byte Bcp_CMD_SET_SESSION_E710 = 0x15;           /*  21 */
        public const Byte Bcp_CMD_GET_HOPPING_TBL_E710 = 0x79;       /* 121 */
        public const Byte Bcp_CMD_SET_HOPPING_TBL_E710 = 0x7A;       /* 122 */
        public const Byte Bcp_CMD_GET_MODULATION_E710 = 0x73;        /* 115 */
        public const Byte Bcp_CMD_SET_MODULATION_E710 = 0x74;        /* 116 */
        public const Byte Bcp_CMD_GET_ANTICOL_MODE_E710 = 0x77;      /* 119 */
        public const Byte Bcp_CMD_SET_ANTICOL_MODE_E710 = 0x78;      /* 120 */
        public const Byte Bcp_CMD_STRT_AUTO_READ_EX_E710 = 0x01;     /*   1 */
        /// <summary>
        /// The stop-condition and EX2 starts occupy 0xA2 to 0xA4 (162 to 164), the same numbers the
        /// E910 table gives to STRT_TEST_MOD, STOP_TEST_MOD and STRT_RX_TEST.
        /// </summary>
        public const Byte Bcp_CMD_STRT_AUTO_WITH_STOP_COND_E710 = 0xA3;   /* 163 */
        public const Byte Bcp_CMD_STRT_TID_WITH_STOP_COND_E710 = 0xA4;    /* 164 */
        public const Byte Bcp_CMD_STRT_AUTO_READ_EX2_E710 = 0xA2;    /* 162 */
        /// <summary>
        /// 0x3F (63) matches the E910 ISO_RESERVED_06 value.
        /// </summary>
        public const Byte Bcp_ISO_RESERVED_06_E710 = 0x3F;           /*  63 */
        public const Byte Bcp_CMD_WRITE_C_DT_E710 = 0x26;            /*  38 */
        public const Byte Bcp_CMD_BLOCKWRITE_C_DT_E710 = 0x38;       /*  56 */
        public const Byte Bcp_CMD_KILL_RECOM_C_E710 = 0x28;          /*  40 */
        public const Byte Bcp_CMD_SET_GAIN_MODE_E710 = 0x76;         /* 118 */
        public const Byte Bcp_VENDOR_SPECIFIC_45_E710 = 0x75;        /* 117 */
        /// <summary>
        /// SET is the lower code of this pair (0x68 set, 0x69 get), the reverse of the other
        /// GET/SET pairs in this table, where GET is one below SET, so a SET code cannot be derived
        /// by adding one. The four codes 0x68 to 0x6B equal the E910 values 104 to 107.
        /// </summary>
        public const Byte Bcp_SET_USER_DEFAULT_E710 = 0x68;          /* 104 */
        public const Byte Bcp_GET_USER_DEFAULT_E710 = 0x69;          /* 105 */
        public const Byte Bcp_VENDOR_SPECIFIC_48_E710 = 0x6A;        /* 106 */
        public const Byte Bcp_BB_SET_FACTORY_E710 = 0x6B;            /* 107 */
        public const Byte Bcp_CMD_LOCK_C_E710 = 0x27;                /*  39 */
        /// <summary>
        /// From here on, the register, download, dump and temperature codes (166, 167, 177, 179,
        /// 183) equal their E910 counterparts.
        /// </summary>
        public const Byte Bcp_CMD_SET_MODEM_REG_E710 = 0xA6;         /* 166 */
        public const Byte Bcp_CMD_SET_RF_REG_E710 = 0xA7;            /* 167 */
        public const Byte Bcp_CMD_SET_DOWNLOAD_E710 = 0xB1;          /* 177 */
        public const Byte Bcp_CMD_SET_DUMP_E710 = 0xB3;              /* 179 */
        public const Byte Bcp_CMD_GET_TEMPERATURE_E710 = 0xB7;       /* 183 */
        /// <summary>
        /// GET_RSSI is 0xA0 (160) here, which is RDR_FW_TIME in the E910 table; the E910 GET_RSSI
        /// is 197.
        /// </summary>
        public const Byte Bcp_CMD_GET_RSSI_E710 = 0xA0;              /* 160 */
        public const Byte Bcp_CMD_GET_RSSI_NOTI_E710 = 0xA1;         /* 161 */

        /// <summary>
        /// The FH table and mode codes sit between 0x71 and 0x7D (113 to 125) on E710, but at 228
        /// to 232 on E910.
        /// </summary>
        public const Byte Bcp_CMD_SET_OPT_FH_TABLE_E710 = 0x7B;      /* 123 */
        public const Byte Bcp_CMD_GET_FH_MODE_E710 = 0x7C;           /* 124 */
        public const Byte Bcp_CMD_SET_FH_MODE_E710 = 0x7D;           /* 125 */
        public const Byte Bcp_CMD_GET_FH_MODE_REF_LEVEL_E710 = 0x71; /* 113 */
        public const Byte Bcp_CMD_SET_FH_MODE_REF_LEVEL_E710 = 0x72; /* 114 */
        /// <summary>
        /// Failure is 0xFF in both families. 255 is also FAIL_CRC_ERROR, FAIL_CSTM_CMD and ERR_NONE
        /// below, so the table a 255 belongs to decides whether it means failure or no error.
        /// </summary>
        public const Byte Bcp_FAIL_E710 = 0xFF;                      /* 255 */


        ///////////E910 phy BCP Command Definition

        /* General command: 0x0 ~ 0x1F (0 ~ 31) */
        public const Boolean inDebug = true;
        /// <summary>
        /// The E910 table fills 0 to 255 in the blocks marked by the range comments, with NIMPLMNT,
        /// RESERVED and VENDOR_SPECIFIC entries holding places between named commands. The Boolean
        /// inDebug just above is independent of DEBUG and holds the opposite value.
        /// </summary>
        public const Byte Bcp_CMD_NONE = 0;            /*   0 */
        public const Byte Bcp_CMD_CTL_RD_PWR = 1;              /*   1 */
        public const Byte Bcp_CMD_NIMPLMNT_00 = 2;            /*   2 */
        /// <summary>
        /// 3 is also the E710 READ_C_UII value; compare both tables before reusing a byte across
        /// families.
        /// </summary>
        public const Byte Bcp_CMD_GET_RD_INF = 3;        /*   3 */
        public const Byte Bcp_CMD_NIMPLMNT_01 = 4;                  /*   4 */
        public const Byte Bcp_CMD_NIMPLMNT_02 = 5;             /*   5 */
        public const Byte Bcp_CMD_GET_REGION = 6;              /*   6 */
        public const Byte Bcp_CMD_SET_REGION = 7;          /*   7 */
        public const Byte Bcp_CMD_CTL_RESET = 8;                /*   8 */
        public const Byte Bcp_CMD_NIMPLMNT_03 = 9;               /*   9 */
        public const Byte Bcp_CMD_NIMPLMNT_04 = 10;              /*  10 */
        public const Byte Bcp_CMD_GET_C_SEL_PARM = 11;           /*  11 */
        public const Byte Bcp_CMD_SET_C_SEL_PARM = 12;           /*  12 */
        public const Byte Bcp_CMD_GET_C_QRY_PARM = 13;           /*  13 */
        public const Byte Bcp_CMD_SET_C_QRY_PARM = 14;           /*  14 */
        public const Byte Bcp_CMD_GET_AT_RD_PARM = 15;           /*  15 */
        public const Byte Bcp_CMD_SET_AT_RD_PARM = 16;           /*  16 */
        public const Byte Bcp_CMD_GET_CH = 17;                   /*  17 */
        public const Byte Bcp_CMD_SET_CH = 18;                   /*  18 */
        public const Byte Bcp_CMD_GET_FH_LBT = 19;               /*  19 */
        public const Byte Bcp_CMD_SET_FH_LBT = 20;               /*  20 */
        public const Byte Bcp_CMD_GET_TX_PWR = 21;               /*  21 */
        public const Byte Bcp_CMD_SET_TX_PWR = 22;               /*  22 */
        public const Byte Bcp_CMD_SET_CW = 23;                   /*  23 */
        public const Byte Bcp_CMD_NIMPLMNT_07 = 24;              /*  24 */
        public const Byte Bcp_CMD_NIMPLMNT_08 = 25;              /*  25 */
        public const Byte Bcp_CMD_NIMPLMNT_09 = 26;              /*  26 */
        public const Byte Bcp_CMD_SET_ANT = 27;                  /*  27 */
        public const Byte Bcp_ISO_RESERVED_00 = 28;              /* 28 */
        public const Byte Bcp_ISO_RESERVED_01 = 29;              /* 29 */
        public const Byte Bcp_ISO_RESERVED_02 = 30;              /* 30 */
        public const Byte Bcp_ISO_RESERVED_03 = 31;              /* 31 */

        /* ISO 18000-6C: 0x20 ~ 0x3F (32 ~ 63) */
        public const Byte Bcp_UNDEF_00 = 32;                /*  32 error code */
        /// <summary>
        /// The blocks starting at 32, 96 and 128 each open with an UNDEF entry, which its comment
        /// marks as an error code rather than a command.
        /// </summary>
        public const Byte Bcp_CMD_NIMPLMNT_11 = 33;        /*  33 */
        public const Byte Bcp_CMD_READ_C_UII = 34;           /*  34 */
        /// <summary>
        /// 35 is GET_REGION on E710 (0x23).
        /// </summary>
        public const Byte Bcp_CMD_READ_C_UII_RSSI = 35;      /*  35 */
        public const Byte Bcp_CMD_READ_C_USER_DT = 36;       /*  36 */
        public const Byte Bcp_CMD_READ_C_UII_TID = 37;       /*  37 */
        public const Byte Bcp_CMD_READ_C_EX2 = 38;           /*  38 */
        /// <summary>
        /// Start and stop auto-read codes come in adjacent pairs: 39/40, 54/55 and 56/57; EX2 at 58
        /// has no STOP entry in this table.
        /// </summary>
        public const Byte Bcp_CMD_STRT_AUTO_READ = 39;       /*  39 */
        public const Byte Bcp_CMD_STOP_AUTO_READ = 40;       /*  40 */
        /// <summary>
        /// 41 equals the E710 READ_C_DT code 0x29, one of the shared values.
        /// </summary>
        public const Byte Bcp_CMD_READ_C_DT = 41;            /*  41 */
        public const Byte Bcp_CMD_READ_C_DT_EX = 42;         /*  42 */
        public const Byte Bcp_VENDOR_SPECIFIC_09 = 43;       /*  43 */
        public const Byte Bcp_VENDOR_SPECIFIC_10 = 44;              /* 44 */
        public const Byte Bcp_VENDOR_SPECIFIC_11 = 45;               /* 45 */
        public const Byte Bcp_CMD_GET_SESSION = 46;             /* 46 */
        public const Byte Bcp_CMD_SET_SESSION = 47;             /* 47 */
        public const Byte Bcp_CMD_GET_HOPPING_TBL = 48;         /* 48 */
        public const Byte Bcp_CMD_SET_HOPPING_TBL = 49;         /* 49 */
        public const Byte Bcp_CMD_GET_MODULATION = 50;          /* 50 */
        public const Byte Bcp_CMD_SET_MODULATION = 51;          /* 51 */
        public const Byte Bcp_CMD_GET_ANTICOL_MODE = 52;        /* 52 */
        public const Byte Bcp_CMD_SET_ANTICOL_MODE = 53;        /* 53 */
        public const Byte Bcp_CMD_STRT_AUTO_READ_EX = 54;       /* 54 */
        public const Byte Bcp_CMD_STOP_AUTO_READ_EX = 55;       /* 55 */
        public const Byte Bcp_CMD_STRT_AUTO_READ_RSSI = 56;    /* 56 */
        public const Byte Bcp_CMD_STOP_AUTO_READ_RSSI = 57;    /* 57 */
        public const Byte Bcp_CMD_STRT_AUTO_READ_EX2 = 58; /* 58 */
        public const Byte Bcp_CMD_NIMPLMNT_28 = 59; /* 59 */
        public const Byte Bcp_CMD_NIMPLMNT_29 = 60; /* 60 */
        public const Byte Bcp_ISO_RESERVED_04 = 61;        /* 61 */
        public const Byte Bcp_ISO_RESERVED_05 = 62;        /* 62 */
        public const Byte Bcp_ISO_RESERVED_06 = 63;        /* 63 */

        /*  ISO write/lock: 0x40 ~ 0x5F (64 ~ 95) */
        public const Byte Bcp_CMD_NIMPLMNT_30 = 64; /* 64 */
        public const Byte Bcp_CMD_NIMPLMNT_31 = 65; /* 65 */
        public const Byte Bcp_CMD_NIMPLMNT_32 = 66; /* 66 */
        public const Byte Bcp_CMD_NIMPLMNT_33 = 67; /* 67 */
        public const Byte Bcp_CMD_NIMPLMNT_34 = 68;          /* 68 */
        public const Byte Bcp_CMD_NIMPLMNT_35 = 69;          /* 69 */
        /// <summary>
        /// Write, block write and block erase are 70 to 72; E710 uses 0x26 and 0x38 for write and
        /// block write and lists no block erase.
        /// </summary>
        public const Byte Bcp_CMD_WRITE_C_DT = 70;           /* 70 */
        public const Byte Bcp_CMD_BLOCKWRITE_C_DT = 71;      /* 71 */
        public const Byte Bcp_CMD_BLOCKERASE_C_DT = 72;      /* 72 */
        public const Byte Bcp_VENDOR_SPECIFIC_25 = 73;       /* 73 */
        public const Byte Bcp_VENDOR_SPECIFIC_26 = 74;       /* 74 */
        public const Byte Bcp_VENDOR_SPECIFIC_27 = 75;       /* 75 */
        public const Byte Bcp_VENDOR_SPECIFIC_28 = 76;       /* 76 */
        public const Byte Bcp_CMD_TRANSPORT = 77; /* 77 */
        public const Byte Bcp_VENDOR_SPECIFIC_30 = 78;       /* 78 */
        public const Byte Bcp_VENDOR_SPECIFIC_31 = 79;       /* 79 */
        public const Byte Bcp_VENDOR_SPECIFIC_32 = 80;       /* 80 */
        public const Byte Bcp_VENDOR_SPECIFIC_33 = 81;       /* 81 */
        /// <summary>
        /// 82 to 88 form a run of NXP-named commands inside the write/lock block.
        /// </summary>
        public const Byte Bcp_CMD_NXP_READPROTECT = 82;      /* 82 */
        public const Byte Bcp_CMD_NXP_RESET_READPROTECT = 83;/* 83 */
        public const Byte Bcp_CMD_NXP_CHANGE_EAS = 84;       /* 84 */
        public const Byte Bcp_CMD_NXP_EAS_ALARM = 85;        /* 85 */
        public const Byte Bcp_CMD_NXP_CALIBRATE = 86;        /* 86 */
        public const Byte Bcp_CMD_NXP_CHANGESTATUSWORD = 87;/* 87 */
        public const Byte Bcp_CMD_NXP_READ_SIGNATURE = 88;     /* 88 */
        public const Byte Bcp_ISO_RESERVED_08 = 89;        /* 89 */
        public const Byte Bcp_ISO_RESERVED_09 = 90;        /* 90 */
        public const Byte Bcp_ISO_RESERVED_10 = 91;        /* 91 */
        public const Byte Bcp_ISO_RESERVED_11 = 92;        /* 92 */
        public const Byte Bcp_ISO_RESERVED_12 = 93;        /* 93 */
        public const Byte Bcp_ISO_RESERVED_13 = 94;        /* 94 */
        public const Byte Bcp_ISO_RESERVED_14 = 95;        /* 95 */

        /*  ISO tag manipulation: 0x60 ~ 0x7F (96 ~ 127) */
        public const Byte Bcp_UNDEF_01 = 96;                /* 96 error code */
        public const Byte Bcp_CMD_NIMPLMNT_36 = 97; /* 97 */
        public const Byte Bcp_VENDOR_SPECIFIC_40 = 98;       /* 98 */
        public const Byte Bcp_VENDOR_SPECIFIC_41 = 99;       /* 99 */
        public const Byte Bcp_VENDOR_SPECIFIC_42 = 100;      /* 100 */
        /// <summary>
        /// 101 here; the E710 KILL_RECOM code is 0x28 (40).
        /// </summary>
        public const Byte Bcp_CMD_KILL_RECOM_C = 101;        /* 101 */
        public const Byte Bcp_CMD_SET_GAIN_MODE = 102;       /* 102 */
        public const Byte Bcp_VENDOR_SPECIFIC_45 = 103;      /* 103 */
        public const Byte Bcp_VENDOR_SPECIFIC_46 = 104;      /* 104 */
        public const Byte Bcp_VENDOR_SPECIFIC_47 = 105;      /* 105 */
        /// <summary>
        /// 104 and 105 repeat VENDOR_SPECIFIC_46 and _47 above, and BB_SET_FACTORY repeats
        /// VENDOR_SPECIFIC_49 (107). Equal constants cannot both be case labels in one switch. As
        /// on E710, SET sits below GET in this pair.
        /// </summary>
        public const Byte Bcp_SET_USER_DEFAULT = 104;       /* 104 */
        public const Byte Bcp_GET_USER_DEFAULT = 105;      /* 105 */
        public const Byte Bcp_VENDOR_SPECIFIC_48 = 106;      /* 106 */
        public const Byte Bcp_VENDOR_SPECIFIC_49 = 107;       /* 107 */
        public const Byte Bcp_BB_SET_FACTORY = 107;
        public const Byte Bcp_PHY_RESERVED_03 = 108;        /* 108 */
        /// <summary>
        /// CUSTOM_01 to CUSTOM_11 run 109 to 119 in order; 111 and 112 collide with the E710
        /// GET_C_QRY_PARM (0x6F) and SET_C_QRY_PARM (0x70).
        /// </summary>
        public const Byte Bcp_CMD_CUSTOM_01 = 109;          /* 109 */
        public const Byte Bcp_CMD_CUSTOM_02 = 110;          /* 110 */
        public const Byte Bcp_CMD_CUSTOM_03 = 111;          /* 111 */
        public const Byte Bcp_CMD_CUSTOM_04 = 112;          /* 112 */
        public const Byte Bcp_CMD_CUSTOM_05 = 113;          /* 113 */
        public const Byte Bcp_CMD_CUSTOM_06 = 114;          /* 114 */
        public const Byte Bcp_CMD_CUSTOM_07 = 115;          /* 115 */
        public const Byte Bcp_CMD_CUSTOM_08 = 116;          /* 116 */
        public const Byte Bcp_CMD_CUSTOM_09 = 117;          /* 117 */
        public const Byte Bcp_CMD_CUSTOM_10 = 118;          /* 118 */
        public const Byte Bcp_CMD_CUSTOM_11 = 119;          /* 119 */
        public const Byte Bcp_ISO_RESERVED_15 = 120;        /* 120 */
        public const Byte Bcp_ISO_RESERVED_16 = 121;        /* 121 */
        public const Byte Bcp_ISO_RESERVED_17 = 122;        /* 122 */
        public const Byte Bcp_ISO_RESERVED_18 = 123;        /* 123 */
        public const Byte Bcp_ISO_RESERVED_19 = 124;        /* 124 */
        public const Byte Bcp_ISO_RESERVED_20 = 125;        /* 125 */
        public const Byte Bcp_ISO_RESERVED_21 = 126;        /* 126 */
        public const Byte Bcp_ISO_RESERVED_22 = 127;        /* 127 */

        /* ISO EPC AUTH: 0x80 ~ 0x87 (128 ~ 135) */
        public const Byte Bcp_UNDEF_02 = 128;                   /* 128 error code */
        public const Byte Bcp_CMD_NIMPLMNT_37 = 129;    /* 129 */
        /// <summary>
        /// LOCK_C is 130 here and 0x27 (39) on E710; 39 is STRT_AUTO_READ in this table.
        /// </summary>
        public const Byte Bcp_CMD_LOCK_C = 130;             /* 130 */
        public const Byte Bcp_CMD_BLOCKPERMALOCK_C = 131;  /* 131 */
        /// <summary>
        /// The AUTHENTICATE and UNTRACEABLE commands fill 132 to 135, the end of the 128 to 135
        /// block.
        /// </summary>
        public const Byte Bcp_CMD_AUTHENTICATE = 132;      /* 132 */
        public const Byte Bcp_CMD_UNTRACEABLE = 133;       /* 133 */
        public const Byte Bcp_CMD_AUTHENTICATE_EX = 134;   /* 134 */
        public const Byte Bcp_CMD_UNTRACEABLE_EX = 135;    /* 135 */

        /* Vendor specific: 0x88 ~ 0x97 (136 ~ 151) */
        public const Byte Bcp_VENDOR_SPECIFIC_67 = 136;      /* 136 */
        public const Byte Bcp_VENDOR_SPECIFIC_68 = 137;      /* 137 */
        public const Byte Bcp_VENDOR_SPECIFIC_69 = 138;      /* 138 */
        public const Byte Bcp_VENDOR_SPECIFIC_70 = 139;      /* 139 */
        public const Byte Bcp_VENDOR_SPECIFIC_71 = 140;      /* 140 */
        /// <summary>
        /// SET comes before GET for the MODEM92 pair (141, 142), the reverse of the GET-then-SET
        /// order most pairs in this table use.
        /// </summary>
        public const Byte Bcp_CMD_SET_MODEM92_REG = 141;             /* 141 */
        public const Byte Bcp_CMD_GET_MODEM92_REG = 142;            /* 142 */
        public const Byte Bcp_VENDOR_SPECIFIC_74 = 143;         /* 143 */
        public const Byte Bcp_VENDOR_SPECIFIC_75 = 144;         /* 144 */
        public const Byte Bcp_VENDOR_SPECIFIC_76 = 145;         /* 145 */
        public const Byte Bcp_VENDOR_SPECIFIC_77 = 146;         /* 146 */
        public const Byte Bcp_VENDOR_SPECIFIC_78 = 147;         /* 147 */
        public const Byte Bcp_VENDOR_SPECIFIC_79 = 148;         /* 148 */
        public const Byte Bcp_VENDOR_SPECIFIC_80 = 149;         /* 149 */
        public const Byte Bcp_VENDOR_SPECIFIC_81 = 150;         /* 150 */
        public const Byte Bcp_ISO_RESERVED_23 = 151;        /* 151 */
        public const Byte Bcp_ISO_RESERVED_24 = 152;        /* 152 */
        public const Byte Bcp_ISO_RESERVED_25 = 153;        /* 153 */
        public const Byte Bcp_ISO_RESERVED_26 = 154;        /* 154 */
        public const Byte Bcp_ISO_RESERVED_27 = 155;        /* 155 */
        public const Byte Bcp_ISO_RESERVED_28 = 156;        /* 156 */
        public const Byte Bcp_ISO_RESERVED_29 = 157;        /* 157 */
        public const Byte Bcp_ISO_RESERVED_30 = 158;        /* 158 */
        public const Byte Bcp_ISO_RESERVED_31 = 159;        /* 159 */


        /*  General command: 0xA0 ~ 0xFF (160 ~ 255) */
        public const Byte RDR_FW_TIME = 160;                     /* 160 */
        public const Byte Bcp_PHY_RESERVED_05 = 161;            /* 161 */
        public const Byte Bcp_CMD_STRT_TEST_MOD = 162;          /* 162 */
        public const Byte Bcp_CMD_STOP_TEST_MOD = 163;          /* 163 */
        public const Byte Bcp_CMD_STRT_RX_TEST = 164;           /* 164 */
        public const Byte Bcp_CMD_STOP_RX_TEST = 165;           /* 165 */
        /// <summary>
        /// Register access interleaves: SET_MODEM_REG 166, SET_RF_REG 167, GET_MODEM_REG 168,
        /// GET_RF_REG 169, so here a GET is two above its SET, not one.
        /// </summary>
        public const Byte Bcp_CMD_SET_MODEM_REG = 166;           /* 166 */
        public const Byte Bcp_CMD_SET_RF_REG = 167;              /* 167 */
        public const Byte Bcp_CMD_GET_MODEM_REG = 168;          /* 168 */
        public const Byte Bcp_CMD_GET_RF_REG = 169;             /* 169 */
        public const Byte Bcp_PHY_RESERVED_06 = 170;            /* 170 */
        public const Byte Bcp_PHY_RESERVED_07 = 171;            /* 171 */
        public const Byte Bcp_PHY_RESERVED_08 = 172;            /* 172 */
        public const Byte Bcp_PHY_RESERVED_09 = 173;            /* 173 */
        public const Byte Bcp_PHY_RESERVED_10 = 174;            /* 174 */
        public const Byte Bcp_PHY_RESERVED_11 = 175;            /* 175 */
        public const Byte Bcp_PHY_RESERVED_12 = 176;            /* 176 */
        /// <summary>
        /// 177, 179 and 183 equal the E710 SET_DOWNLOAD, SET_DUMP and GET_TEMPERATURE codes.
        /// </summary>
        public const Byte Bcp_CMD_SET_DOWNLOAD = 177;           /* 177 */
        public const Byte Bcp_CMD_SET_TX_PWR_LEGACY = 178;      /* 178 */
        public const Byte Bcp_CMD_SET_DUMP = 179;               /* 179 */
        public const Byte Bcp_CMD_SET_ANT_PATH = 180;           /* 180 */
        public const Byte Bcp_CMD_SET_LEAK_CAL_MODE = 181;      /* 181 */
        public const Byte Bcp_CMD_GET_IAP_VER = 182;            /* 182 */
        public const Byte Bcp_CMD_GET_TEMPERATURE = 183;        /* 183 */
        /// <summary>
        /// TX_OFFSET puts SET (184) before GET (185).
        /// </summary>
        public const Byte Bcp_CMD_SET_TX_OFFSET = 184;          /* 184 */
        public const Byte Bcp_CMD_GET_TX_OFFSET = 185;          /* 185 */
        public const Byte Bcp_CMD_SET_TX_PWR_CL = 186;          /* 186 */
        /// <summary>
        /// No constant is named for 187, which lies between SET_TX_PWR_CL (186) and this one.
        /// </summary>
        public const Byte Bcp_CMD_SET_MOD_DEPTH = 188;     /* 188 */
        public const Byte Bcp_CMD_SET_MODULE_TABLE = 189;           /* 189 */
        public const Byte Bcp_CMD_SET_DELI = 190;          /* 190 */
        public const Byte Bcp_CMD_SET_MOD_BLF = 191;            /* 191 */
        public const Byte Bcp_CMD_GET_RX_GAIN = 192;            /* 192 */
        public const Byte Bcp_CMD_SET_RX_GAIN = 193;            /* 193 */
        public const Byte Bcp_CMD_GET_PWR_CAL = 194;            /* 194 */
        public const Byte Bcp_CMD_SET_PWR_CAL = 195;            /* 195 */
        public const Byte Bcp_CMD_SET_INDUCTOR = 196;           /* 196 */
        /// <summary>
        /// The E910 GET_RSSI is 197; the E710 one is 0xA0.
        /// </summary>
        public const Byte Bcp_CMD_GET_RSSI = 197;               /* 197 */
        public const Byte Bcp_CMD_SCAN_RSSI = 198;              /* 198 */
        public const Byte Bcp_PHY_RESERVED_14 = 199;            /* 199 */

        public const Byte Bcp_CMD_SET_SAW_FILTER = 200;         /* 200 */
        /// <summary>
        /// The DTC codes are not a plain set/get pair: SET 201, GET_DTC_RESULT 202, GET 203.
        /// </summary>
        public const Byte Bcp_CMD_SET_DTC = 201;                /* 201 */
        public const Byte Bcp_CMD_GET_DTC_RESULT = 202;         /* 202 */
        public const Byte Bcp_CMD_GET_DTC = 203;                /* 203 */
        public const Byte Bcp_PHY_RESERVED_20 = 204;            /* 204 */
        public const Byte Bcp_PHY_RESERVED_21 = 205;            /* 205 */
        public const Byte Bcp_PHY_RESERVED_22 = 206;            /* 206 */

        public const Byte Bcp_CMD_SET_MP_INFO = 207;            /* 207 */
        public const Byte Bcp_SET_INT_PARAM = 208;              /* 208 */
        public const Byte Bcp_CMD_SET_DEV = 209;                 /* 209 */

        /// <summary>
        /// The registry codes take 210 to 213: update, erase, then GET and SET of a single item.
        /// </summary>
        public const Byte Bcp_UPDATE_REGISTRY = 210;            /* 210 */
        public const Byte Bcp_ERASE_REGISTRY = 211;             /* 211 */
        public const Byte Bcp_GET_REGISTRY_ITEM = 212;          /* 212 */
        public const Byte Bcp_SET_REGISTRY_ITEM = 213;          /* 213 */

        public const Byte Bcp_GET_GPIO = 214;                  /* 214 */
        public const Byte Bcp_SET_GPIO = 215;                 /* 215 */

        /// <summary>
        /// These four carry no trailing comments; their values run 216 to 219 as GET-then-SET
        /// pairs.
        /// </summary>
        public const Byte Bcp_CMD_GET_PWR_TBL = 216;
        public const Byte Bcp_CMD_SET_PWR_TBL = 217;
        public const Byte Bcp_CMD_GET_FB_PARAM = 218;
        public const Byte Bcp_CMD_SET_FB_PARAM = 219;

        public const Byte Bcp_CMD_SET_PART_NUM = 220;           /* 220 */

        public const Byte Bcp_CMD_GET_ADC = 221;                /* 221 */
        public const Byte Bcp_CMD_SET_SERIAL = 222;             /* 222 */
        /// <summary>
        /// 223 also equals FAIL_VENDOR_SPECIFIC_BOT, but that belongs to the failure table, a
        /// separate number space.
        /// </summary>
        public const Byte Bcp_MSD_DEBUG      = 223;             /* 223 */

        public const Byte Bcp_CMD_TEST_CMD = 224;            /* 224 */
        public const Byte Bcp_CMD_SET_READERMODE = 225;  /* 225 */
        public const Byte Bcp_CMD_ATTENUATOR_CTRL = 226;    /* 226 */
        public const Byte Bcp_CMD_UART_BAUDRATE_CTRL = 227;       /* 227 */
        /// <summary>
        /// 228 to 232 hold the FH commands that E710 codes as 0x7B to 0x7D and 0x71, 0x72.
        /// </summary>
        public const Byte Bcp_CMD_SET_OPT_FH_TABLE = 228;       /* 228 */
        public const Byte Bcp_CMD_GET_FH_MODE = 229;            /* 229 */
        public const Byte Bcp_CMD_SET_FH_MODE = 230;            /* 230 */
        public const Byte Bcp_CMD_GET_FH_MODE_REF_LEVEL = 231;  /* 231 */
        public const Byte Bcp_CMD_SET_FH_MODE_REF_LEVEL = 232;  /* 232 */

        /* Failure code: 0xFF (255) */
        public const Byte Bcp_FAIL = 255;            /* 255 */
        #endregion

        #region BCP Error Code
        /////Failure code
        public const Byte FAIL_NONE = 0;            /* 0 */
        /// <summary>
        /// FAIL codes form their own number space, with 0 as success. The same number can mean
        /// something else elsewhere: 16 is FAIL_WRITE_TAG here, while the E710 NoError input is
        /// also 16 and converts to FAIL_NONE. A result must be read against the table that produced
        /// it.
        /// </summary>
        public const Byte FAIL_RDR_PWR_CTRL = 1;            /* 1 */
        public const Byte FAIL_RDR_CON_CTRL = 2;            /* 2 */
        public const Byte FAIL_RDR_GET_INFO = 3;            /* 3 */
        public const Byte FAIL_GET_SIG_STREN = 4;            /* 4 */
        public const Byte FAIL_SET_SIG_STREN = 5;            /* 5 */
        public const Byte FAIL_RDR_FILT_CTRLN = 6;            /* 6 */
        public const Byte FAIL_GET_REGION = 7;            /* 7 */
        public const Byte FAIL_SET_REGION = 8;            /* 8 */
        public const Byte FAIL_READ_TAG_MEM = 9;            /* 9 */
        /// <summary>
        /// Alias of FAIL_READ_TAG_MEM. convertE710AccessErrCodeinPhy returns it for OutOfRetries,
        /// which is also 9, so that input comes back unchanged.
        /// </summary>
        public const Byte FAIL_RETRY_ERROR = 9;            /* alias 9 */
        public const Byte FAIL_READ_AUTO = 10;           /* 10 */
        public const Byte FAIL_READ_AUTO_OP = 11;           /* 11 */
        public const Byte FAIL_STOP_AUTO = 12;            /* 12 */
        public const Byte FAIL_NO_AUTO_MODE = 13;           /* 13 */
        public const Byte FAIL_INVALID_PARM = 14;            /* 14 */

        /// <summary>
        /// No FAIL constant is named for 15, 26 or 29.
        /// </summary>
        public const Byte FAIL_WRITE_TAG = 16;            /* 16 */
        public const Byte FAIL_ERASE_TAG = 17;            /* 17 */
        public const Byte FAIL_KILL_TAG = 18;            /* 18 */
        public const Byte FAIL_CTRL_LOCK = 19;            /* 19 */
        public const Byte FAIL_GET_LAST_RST = 20;            /* 20 */
        public const Byte FAIL_NO_TAG_DETECTED = 21;           /* 21 */
        public const Byte FAIL_PASSWORD = 22;            /* 22 */
        public const Byte FAIL_NOT_SUPRT_CMD = 23;            /* 23 */
        public const Byte FAIL_UNDEF_CMD = 24;            /* 24 */
        public const Byte FAIL_RDR_RESET = 25;            /* 25 */
        public const Byte FAIL_CTRL_C_PARAM = 27;            /* 27 */
        public const Byte FAIL_NO_USER_DATA = 28;            /* 28 */
        public const Byte FAIL_CTRL_TEST = 30;            /* 30 */

        /* 48 ~ 223 */
        public const Byte FAIL_VENDOR_SPECIFIC_TOP = 48;            /* 48 */
        /// <summary>
        /// TOP and BOT are inclusive bounds: a code c is in the vendor range when 48 &lt;= c
        /// &amp;&amp; c &lt;= 223, so 48 and 223 are inside and 224 starts the reserved range.
        /// </summary>
        public const Byte FAIL_VENDOR_SPECIFIC_BOT = 223;          /* 223 */

        /* 224 ~ 254 */
        public const Byte FAIL_RESERVED_TOP = 224;          /* 224 */
        /// <summary>
        /// The reserved range runs 224 to 254 inclusive, which leaves 255 for the CRC and
        /// custom-command codes.
        /// </summary>
        public const Byte FAIL_RESERVED_BOT = 254;          /* 254 */

        /// <summary>
        /// FAIL_CRC_ERROR and FAIL_CSTM_CMD are both 255, so a received 255 cannot be told apart by
        /// value alone, and the two cannot be case labels in the same switch.
        /// </summary>
        public const Byte FAIL_CRC_ERROR = 255;          /* 255 */
        public const Byte FAIL_CSTM_CMD = 255;          /* 255 */


        ///// From Access Code
        /////Failure code
        public const Byte ERR_G2V2_OTHR_ERR = 0;
        /// <summary>
        /// ERR codes 1 to 8 have the same numbers as the Int32 access codes NotSupported to
        /// SecurityTimeout at the end of the class, so the E710 conversion returns those inputs
        /// unchanged.
        /// </summary>
        public const Byte ERR_G2V2_NOT_SUPRT = 1;            /*   1 */
        public const Byte ERR_G2V2_INSUF_PRIVIL = 2;            /*   2 */
        public const Byte ERR_G2V2_MEM_OVRRUN = 3;            /*   3 */
        public const Byte ERR_G2V2_MEM_LOCK = 4;            /*   4 */
        public const Byte ERR_G2V2_CRPT_SUIT_ERR = 5;            /*   5 */
        public const Byte ERR_G2V2_CMD_NOT_ENCAP = 6;            /*   6 */
        public const Byte ERR_G2V2_RESBUF_OVRFLW = 7;            /*   7 */
        public const Byte ERR_G2V2_SECRT_TIMEOUT = 8;            /*   8 */
        /// <summary>
        /// 32 sits out of numeric order here; it equals the Int32 Timeout code, which the E710
        /// conversion maps to it.
        /// </summary>
        public const Byte ERR_G2V2_TIMEOUT = 32;           /*  32 */
        /// <summary>
        /// 11 equals InsufficientPower. 9 and 10 have no ERR_G2V2 name; the conversion sends those
        /// inputs to FAIL_RETRY_ERROR and ERR_UART instead.
        /// </summary>
        public const Byte ERR_G2V2_INSUF_POW = 11;           /*  11 */
        public const Byte ERR_G2V2_NON_SPECF_ERR = 15;           /*  15 */

        /* EPC 2 Vendor Specific: 0x10 ~ 0x7F (16 ~ 127) */
        public const Byte ERR_EM_SENSR_SCHDL_CONFG = 17;           /*  17 */
        /// <summary>
        /// 17 to 19 fall in the 16 to 127 vendor range. Any E710 input from 17 to 31 reaches the
        /// default case and comes back unchanged, so an input of 17 reads as
        /// ERR_EM_SENSR_SCHDL_CONFG.
        /// </summary>
        public const Byte ERR_EM_TAG_BUSY = 18;               /*  18 */
        public const Byte ERR_EM_MEAS_TYP_NOT_SUPRT = 19;           /*  19 */

        /* Cydevik Failure Codes */

        /*  Top of range 0x80 (128) */
        public const Byte ERR_NO_TAG_DETECT = 128;           /*  128 */
        /// <summary>
        /// NO_TAG_DETECT (128) and ACCESS_PW (130) are what NoTagReply (13) and InvalidPassword
        /// (14) become in the E710 conversion.
        /// </summary>
        public const Byte ERR_HANDL_ACQ = 129;              /*  129 */
        public const Byte ERR_ACCESS_PW = 130;           /*  130 */
        public const Byte ERR_KILL_PW = 131;               /*  131 */

        /*  Communicatoin Error: 0x90~ (144~) */
        public const Byte ERR_CRC = 144;              /*  144 */
        /// <summary>
        /// ERR_CRC (144) is the target for CrcError (12).
        /// </summary>
        public const Byte ERR_RX_TIMEOUT = 145;             /* 145 */

        /*  Register Error: 0xA0~ (160~) */
        public const Byte ERR_REG_UPDATE = 160;             /* 160 */
        public const Byte ERR_REG_ERASE = 161;              /* 161 */
        public const Byte ERR_REG_WRITE = 162;              /* 162 */
        public const Byte ERR_REG_ADD_NOT_EXIST = 163;              /* 163 */

        /*  Hardware Error: 0xB0~ (176~) */
        public const Byte ERR_UART = 176;          /*     176 */
        /// <summary>
        /// ERR_UART (176) is what OperationFailed (10) converts to.
        /// </summary>
        public const Byte ERR_SPI = 177;           /*     177 */
        public const Byte ERR_I2C = 178;           /*     178 */
        public const Byte ERR_GPIO = 179;           /*     179 */
        /*  Command level error code: 0xE0 */
        public const Byte ERR_NOT_SUPRT_CMD = 224;        /*     224 */
        /// <summary>
        /// The command-level codes 224 to 235 overlap the FAIL reserved range by value; they belong
        /// to different tables, so 224 is ERR_NOT_SUPRT_CMD here and FAIL_RESERVED_TOP there.
        /// </summary>
        public const Byte ERR_UNDF_CMD = 225;        /*     225 */
        public const Byte ERR_INVLD_PARM = 226;        /*     226 */
        public const Byte ERR_TOOHI_PARM = 227;           /*  227 */
        public const Byte ERR_TOOLO_PARM = 228;          /*  228 */
        public const Byte ERR_READ_AUTO_OP = 229;          /*  229 */
        public const Byte ERR_NO_AUTO_MODE = 230;          /*  230 */
        public const Byte ERR_GET_LAST_RSP = 231;          /*  231 */
        public const Byte ERR_CTRL_TEST = 232;          /*  232 */
        public const Byte ERR_RDR_RESET = 233;          /*  233 */
        public const Byte ERR_RFIDBLK_CTRL = 234;          /*  234 */
        public const Byte ERR_BUSY = 235;        /* 235 */

        /*  9 Fail: 0xF0 */
        public const Byte ERR_CMD = 240;                   /* 240 */
        /// <summary>
        /// ERR_NONE, just below, is 255 and marks no error, unlike FAIL_NONE, which is 0; check
        /// which table a result came from before testing it for success.
        /// </summary>
        public const Byte ERR_VERIFY = 241;                /* 241 */

        /* for no error (NACK) to UI */
        public const Byte ERR_NONE = 255;
        #endregion

        /// <summary>
        /// Maps an E710 access error number (the Int32 codes at the end of the class) to the byte
        /// code the E910 side uses. Inputs 1 to 9, 11, 15 and 32 keep their value; 10, 12, 13, 14
        /// and 16 are moved. For example, CrcError 12 becomes ERR_CRC 144 and NoError 16 becomes
        /// FAIL_NONE 0.
        /// </summary>
        public static byte convertE710AccessErrCodeinPhy(Int32 err)
        {
            // The case labels are the Int32 constants, so each must stay distinct; giving two of
            // them the same value would stop the switch compiling.
            switch (err)
            {
                case BcpConst.NotSupported: return BcpConst.ERR_G2V2_NOT_SUPRT;
                case BcpConst.InsufficientPrivileges: return BcpConst.ERR_G2V2_INSUF_PRIVIL;
                case BcpConst.MemoryOverrun: return BcpConst.ERR_G2V2_MEM_OVRRUN;
                case BcpConst.MemoryLocked: return BcpConst.ERR_G2V2_MEM_LOCK;
                case BcpConst.CryptoSuite: return BcpConst.ERR_G2V2_CRPT_SUIT_ERR;
                case BcpConst.CommandNotEncapsulated: return BcpConst.ERR_G2V2_CMD_NOT_ENCAP;
                case BcpConst.ResponseBufferOverflow: return BcpConst.ERR_G2V2_RESBUF_OVRFLW;
                case BcpConst.SecurityTimeout: return BcpConst.ERR_G2V2_SECRT_TIMEOUT;
                case BcpConst.OutOfRetries: return BcpConst.FAIL_RETRY_ERROR;
                // OperationFailed is reported as ERR_UART (176), a code in the hardware range.
                case BcpConst.OperationFailed: return BcpConst.ERR_UART;
                case BcpConst.InsufficientPower: return BcpConst.ERR_G2V2_INSUF_POW;
                case BcpConst.CrcError: return BcpConst.ERR_CRC;
                case BcpConst.NoTagReply: return BcpConst.ERR_NO_TAG_DETECT;
                case BcpConst.InvalidPassword: return BcpConst.ERR_ACCESS_PW;
                case BcpConst.NonSpecific: return BcpConst.ERR_G2V2_NON_SPECF_ERR;
                // NoError (16) becomes 0, so after conversion the success value is FAIL_NONE; an
                // input of 0 has no case and also yields 0 through the default.
                case BcpConst.NoError: return BcpConst.FAIL_NONE;
                case BcpConst.Timeout: return BcpConst.ERR_G2V2_TIMEOUT;
                // Anything unlisted is cast to a byte: values 0 to 255 pass through, and wider
                // values keep only their low eight bits under unchecked arithmetic, so 300 becomes
                // 44 and -1 becomes 255.
                default: return (Byte)err;
            }
        }

        /// <summary>
        /// Each case returns the constant it matched, and the default casts the rest, so the result
        /// is always err reduced to its low byte; for example, ERR_CRC 144 returns 144, and under
        /// unchecked arithmetic 256 returns 0.
        /// </summary>
        public static byte convertPHYAccessErrCodeinPhy(Int32 err)
        {
            // The labels mix FAIL and ERR constants and compile only while their values differ, so
            // giving FAIL_RETRY_ERROR or FAIL_NONE the value of another label here would break
            // this switch.
            switch (err)
            {
                case BcpConst.ERR_G2V2_NOT_SUPRT: return BcpConst.ERR_G2V2_NOT_SUPRT;
                case BcpConst.ERR_G2V2_INSUF_PRIVIL: return BcpConst.ERR_G2V2_INSUF_PRIVIL;
                case BcpConst.ERR_G2V2_MEM_OVRRUN: return BcpConst.ERR_G2V2_MEM_OVRRUN;
                case BcpConst.ERR_G2V2_MEM_LOCK: return BcpConst.ERR_G2V2_MEM_LOCK;
                case BcpConst.ERR_G2V2_CRPT_SUIT_ERR: return BcpConst.ERR_G2V2_CRPT_SUIT_ERR;
                case BcpConst.ERR_G2V2_CMD_NOT_ENCAP: return BcpConst.ERR_G2V2_CMD_NOT_ENCAP;
                case BcpConst.ERR_G2V2_RESBUF_OVRFLW: return BcpConst.ERR_G2V2_RESBUF_OVRFLW;
                case BcpConst.ERR_G2V2_SECRT_TIMEOUT: return BcpConst.ERR_G2V2_SECRT_TIMEOUT;
                case BcpConst.FAIL_RETRY_ERROR: return BcpConst.FAIL_RETRY_ERROR;
                case BcpConst.ERR_UART: return BcpConst.ERR_UART;
                case BcpConst.ERR_G2V2_INSUF_POW: return BcpConst.ERR_G2V2_INSUF_POW;
                case BcpConst.ERR_CRC: return BcpConst.ERR_CRC;
                case BcpConst.ERR_NO_TAG_DETECT: return BcpConst.ERR_NO_TAG_DETECT;
                case BcpConst.ERR_ACCESS_PW: return BcpConst.ERR_ACCESS_PW;
                case BcpConst.ERR_G2V2_NON_SPECF_ERR: return BcpConst.ERR_G2V2_NON_SPECF_ERR;
                case BcpConst.FAIL_NONE: return BcpConst.FAIL_NONE;
                case BcpConst.ERR_G2V2_TIMEOUT: return BcpConst.ERR_G2V2_TIMEOUT;
                default: return (Byte)err;
            }
        }


        #region Access Error Code
        /* Native Error code of tag ISO 88003, Gen2 */
        public const Byte BLANK_TAG = 0x00;

        /* ISO/IEC 18000-6C non-EPC 2 Error Code */
        public const Int32 NotSupported = 1;
        /// <summary>
        /// Access error numbers typed as Int32; these are the inputs convertE710AccessErrCodeinPhy
        /// switches on. They run 1 to 16 consecutively, with Timeout at 32.
        /// </summary>
        public const Int32 InsufficientPrivileges = 2;
        public const Int32 MemoryOverrun = 3;
        public const Int32 MemoryLocked = 4;
        public const Int32 CryptoSuite = 5;
        public const Int32 CommandNotEncapsulated = 6;
        public const Int32 ResponseBufferOverflow = 7;
        public const Int32 SecurityTimeout = 8;
        public const Int32 OutOfRetries = 9;
        public const Int32 OperationFailed = 10;
        public const Int32 InsufficientPower = 11;
        public const Int32 CrcError = 12;
        public const Int32 NoTagReply = 13;
        public const Int32 InvalidPassword = 14;
        public const Int32 NonSpecific = 15;
        /// <summary>
        /// NoError is 16, not 0, so these numbers must go through the conversion before being
        /// compared with FAIL_NONE.
        /// </summary>
        public const Int32 NoError = 16;
        /// <summary>
        /// 32 matches ERR_G2V2_TIMEOUT, so a timeout keeps its value when converted.
        /// </summary>
        public const Int32 Timeout = 32; /* ISO 18000-6C Extention */
        #endregion

        /// <summary>
        /// A static field that is neither const nor readonly, so any code in the assembly can
        /// reassign it and every reader sees the new value. It starts at -100 and is the only
        /// mutable member of the class.
        /// </summary>
        public static Int32 ACCESS_MODE = -100;
    }
}
