/*
 * Drives a reader through BcpApi2 from the command line:
 *   Cydevik.Bcp.Example.exe PORT [DR90X|DR900_UST|DR900_EUX] CALL [CALL ...]
 * A CALL is a public method of BcpApi2 and its arguments, e.g. getRegion, setRegion:2,
 * startReadTags:0,0,0 or readFromTagMemory:0,3000E2001234,1,2,2 (byte arrays in hex). The calls
 * are made in order on the opened port; every listener callback is printed with its values until
 * a few seconds after the last call.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Cydevik.Bcp;
using Cydevik.Driver;

namespace Cydevik.Bcp.Example
{
    internal class Program
    {
        /// <summary>
        /// Returns 2 for too few arguments, 1 when the port will not open, and 0 after the calls.
        /// For "COM3 DR90X getRegion", the model is set and calls start at index 2.
        /// </summary>
        private static int Main(string[] args)
        {
            // Only PORT plus at least one more argument passes. "COM3 DR90X" alone passes this
            // check and then makes no calls.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Cydevik.Bcp.Example.exe PORT [DR90X|DR900_UST|DR900_EUX] CALL [CALL ...]");
                return 2;
            }

            int first = 1;
            // Any second argument starting with "DR9" is taken as the model without further
            // checks; otherwise it is the first call.
            if (args[1].StartsWith("DR9"))
            {
                BcpModel.Instance.ChipSetModel = args[1];
                first = 2;
            }
            // The model and port name must be set before open.
            BcpProtocol.Instance.PortName = args[0];

            BcpApi2 api = BcpApi2.Instance;
            // The listener is set before open, so an onPlugged raised during open is printed.
            api.setOnBcpEventListener(new PrintingListener());
            if (!api.open())
            {
                Console.WriteLine("cannot open " + args[0]);
                return 1;
            }
            Console.WriteLine("model " + BcpModel.Instance.ChipSetModel);

            foreach (string call in args.Skip(first))
            {
                Invoke(api, call);
                // Pauses between calls; replies arrive through the listener's printed callbacks,
                // not through the return values.
                Thread.Sleep(300);
            }

            // Waits three seconds so callbacks arriving after the last call, such as tags during
            // startReadTags, are printed before the port closes.
            Thread.Sleep(3000);
            api.close();
            return 0;
        }

        /// <summary>
        /// Picks the first public instance method whose name and parameter count match the call.
        /// "setRegion:2" splits into "setRegion" and ["2"] and finds the one-parameter setRegion. A
        /// call with no colon matches a method with no parameters.
        /// </summary>
        private static void Invoke(BcpApi2 api, string call)
        {
            // The limit of 2 splits only at the first colon.
            string[] parts = call.Split(new[] { ':' }, 2);
            string[] texts = parts.Length > 1 ? parts[1].Split(',') : new string[0];
            MethodInfo method = typeof(BcpApi2).GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == parts[0] && m.GetParameters().Length == texts.Length);
            if (method == null)
            {
                Console.WriteLine(call + ": no such call");
                return;
            }

            ParameterInfo[] ps = method.GetParameters();
            object[] values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                // A byte[] parameter is read as hex. Any other parameter is parsed as an integer
                // and converted to the parameter's type, so text that is not an integer throws. In
                // readFromTagMemory:0,3000E2001234,1,2,2 the second text becomes six bytes and the
                // rest are numbers.
                values[i] = ps[i].ParameterType == typeof(byte[])
                    ? ParseHex(texts[i])
                    : Convert.ChangeType(long.Parse(texts[i]), ps[i].ParameterType);
            }
            // Void methods give null and print as "null"; bool results print as True or False.
            object result = method.Invoke(api, values);
            Console.WriteLine("> " + call + " = " + (result ?? "null"));
        }

        /// <summary>
        /// Reads pairs of hex digits, so "3000E2" gives 30 00 E2. With an odd length, the last
        /// character is ignored.
        /// </summary>
        private static byte[] ParseHex(string text)
        {
            return Enumerable.Range(0, text.Length / 2)
                .Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16))
                .ToArray();
        }

        /// <summary>
        /// Prints every callback with its name and arguments, on whatever thread the library calls
        /// it from.
        /// </summary>
        private class PrintingListener : IBcpEvent2
        {
            private static void Print(string name, params object[] values)
            {
                Console.WriteLine("  " + name + "(" + string.Join(", ", values.Select(Format)) + ")");
            }

            /// <summary>
            /// Byte arrays print as bracketed hex without dashes, e.g. [3000E2001234]. Other values
            /// use Convert.ToString, which gives an empty string for null.
            /// </summary>
            private static string Format(object value)
            {
                byte[] bytes = value as byte[];
                if (bytes != null)
                {
                    return "[" + BitConverter.ToString(bytes).Replace("-", "") + "]";
                }
                return Convert.ToString(value);
            }

            public void onPlugged(bool isPlugged, string portName) { Print("onPlugged", isPlugged, portName); }
            public void onNativeReceived(byte[] data) { Print("onNativeReceived", data); }
            public void onSuccessReceived(byte[] data, int cmdCode) { Print("onSuccessReceived", data, cmdCode); }
            public void onFailureReceived(byte[] errCode) { Print("onFailureReceived", errCode); }
            public void onReaderInfoReceived(byte[] info) { Print("onReaderInfoReceived", info); }
            public void onRegionReceived(int region) { Print("onRegionReceived", region); }
            public void onSelectParamReceived(int target, int action, int memBank, long pointer, int length, int truncate, byte[] mask) { Print("onSelectParamReceived", target, action, memBank, pointer, length, truncate, mask); }
            public void onQueryParamReceived(int dr, int m, int trext, int sel, int session, int target, int q) { Print("onQueryParamReceived", dr, m, trext, sel, session, target, q); }
            public void onChannelReceived(int ch, int chOffset) { Print("onChannelReceived", ch, chOffset); }
            public void onFhLbtParamReceived(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw) { Print("onFhLbtParamReceived", rTime, iTime, csTime, rfLevel, fh, lbt, cw); }
            public void onTxPowerLevelReceived(int minOP, int curOP, int maxOP) { Print("onTxPowerLevelReceived", minOP, curOP, maxOP); }
            public void onGainModeReceived(int nGainMode) { Print("onGainModeReceived", nGainMode); }
            public void onTagMemoryReceived(int wordCnt, byte[] data) { Print("onTagMemoryReceived", wordCnt, data); }
            public void onTagMemoryLongReceived(int memBank, int startAddr, int wordCnt, byte[] data) { Print("onTagMemoryLongReceived", memBank, startAddr, wordCnt, data); }
            public void onSessionReceived(int session) { Print("onSessionReceived", session); }
            public void onFHTableReceived(int tblSize, byte[] table) { Print("onFHTableReceived", tblSize, table); }
            public void onModulationReceived(int blf, int rxMod, int dr) { Print("onModulationReceived", blf, rxMod, dr); }
            public void onAntiColModeReceived(int mode, int startQ, int minQ, int maxQ) { Print("onAntiColModeReceived", mode, startQ, minQ, maxQ); }
            public void onTagReceived(byte[] pcEpc) { Print("onTagReceived", pcEpc); }
            public void onTagWithUserReceived(byte[] pcEpc, byte[] user) { Print("onTagWithUserReceived", pcEpc, user); }
            public void onTagWithRssiReceived(byte[] pcEpc, int rssi) { Print("onTagWithRssiReceived", pcEpc, rssi); }
            public void onTagWithTidReceived(byte[] pcEpc, byte[] tid) { Print("onTagWithTidReceived", pcEpc, tid); }
            public void onFHModeReceived(int mode) { Print("onFHModeReceived", mode); }
            public void onFHModeRefLevelReceived(int refLevel) { Print("onFHModeRefLevelReceived", refLevel); }
            public void onRSSIReceived(int rssi) { Print("onRSSIReceived", rssi); }
            /// <summary>
            /// Only three fields of the settings are printed.
            /// </summary>
            public void onGetUserSetting(DR90XUserSettings setting) { Print("onGetUserSetting", "OperationMode=" + setting.OperationMode, "RssiTrackingEn=" + setting.RssiTrackingEn, "Region=" + setting.Region); }
            public void onGetMCUVersion(byte[] bootLoaderVersion, byte[] mainVersion, byte[] modelName) { Print("onGetMCUVersion", bootLoaderVersion, mainVersion, modelName); }
            public void onGetTemperatureReceived(int temperature) { Print("onGetTemperatureReceived", temperature); }
            public void onEnableChannelReceived(byte[] isEnable) { Print("onEnableChannelReceived", isEnable); }
        }
    }
}
