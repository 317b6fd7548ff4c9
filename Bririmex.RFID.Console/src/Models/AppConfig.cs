/*
 * Process-wide configuration held entirely in static members, so every part of the program reads
 * and writes the same values without passing an instance around. Only RecordPerTransfer has a
 * starting value. The strings start null, numbers zero, flags false and LastSync at
 * DateTime.MinValue until something assigns them.
 */
using System;

namespace Bririmex.RFID.Console.Models
{
    public class AppConfig
    {
        public static String Username;
        public static String Password;

        public static String SQLUsername;
        public static String SQLPassword;

        public static int CompanyId;

        public static String ServerIP;
        public static String DataServerIp;
        public static String ServerPort;

        public static bool Connected;
        public static String DeviceId { get; set; }

        public static bool AutoLogin;

        public static int RecordPerTransfer = 30000;
        public static String SQLDataPath;
        public static String Token { get; set; }
        public static String IPAddress { get; set; }
        public static String DeviceName { get; set; }
        public static String DeviceType { get; set; }
        public static String DeviceManufacturer { get; set; }
        public static String DeviceModel { get; set; }
        public static String DeviceVer { get; set; }
        public static String ClientVer { get; set; }

        public static DateTime LastSync;

        public static bool PostAdjustment;
        public static bool FullSync;

        public static String PrinterIPAddress { get; set; }
        public static int PrinterPort { get; set; }
        public static int PrinterDarkness { get; set; }


        /// <summary>
        /// Constructing an instance sets nothing, since all state lives on the type itself.
        /// </summary>
        public AppConfig() { 

        } //End Construct
    }
}
