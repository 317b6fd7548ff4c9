/*
 * The listener BcpApiBase.setOnBcpEventListener takes. BcpApiBase calls one method per parsed
 * reply, on the thread that reads the serial port (or on the caller's thread for the replies it
 * builds itself), so an implementation must not block.
 */
using System;

namespace Cydevik.Bcp
{
    public interface IBcpEvent2
    {
        void onPlugged(bool isPlugged, String portName);

        /// <summary>
        /// Every reply's payload, before it is dispatched to the callback of its command.
        /// </summary>
        void onNativeReceived(byte[] data);

        void onSuccessReceived(byte[] data, int cmdCode);

        void onFailureReceived(byte[] errCode);

        void onReaderInfoReceived(byte[] info);

        void onRegionReceived(int region);

        void onSelectParamReceived(int target, int action, int memBank, Int64 pointer, int length, int truncate, byte[] mask);

        void onQueryParamReceived(int dr, int m, int trext, int sel, int session, int target, int q);

        void onChannelReceived(int ch, int chOffset);

        void onFhLbtParamReceived(int rTime, int iTime, int csTime, int rfLevel, int fh, int lbt, int cw);

        void onTxPowerLevelReceived(int minOP, int curOP, int maxOP);

        void onGainModeReceived(int nGainMode);

        void onTagMemoryReceived(int wordCnt, byte[] data);

        void onTagMemoryLongReceived(int memBank, int startAddr, int wordCnt, byte[] data);

        void onSessionReceived(int session);

        void onFHTableReceived(int tblSize, byte[] table);

        void onModulationReceived(int blf, int rxMod, int dr);

        void onAntiColModeReceived(int mode, int startQ, int minQ, int maxQ);

        void onTagReceived(byte[] pcEpc);

        void onTagWithUserReceived(byte[] pcEpc, byte[] user);

        void onTagWithRssiReceived(byte[] pcEpc, int rssi);

        void onTagWithTidReceived(byte[] pcEpc, byte[] tid);

        void onFHModeReceived(int mode);

        void onFHModeRefLevelReceived(int refLevel);

        void onRSSIReceived(int rssi);

        void onGetUserSetting(DR90XUserSettings setting);

        void onGetMCUVersion(byte[] bootLoaderVersion, byte[] mainVersion, byte[] modelName);

        void onGetTemperatureReceived(int temperature);

        void onEnableChannelReceived(byte[] isEnable);
    }
}
