/*
 * The contract every reader brand is driven through, whichever ReaderFactory builds.
 */
using System;
using System.Collections.Generic;

namespace Bririmex.RFID.Console.Models
{
    /// <summary>
    /// Each operation reports success as a bool, and status and errors arrive as events. The form
    /// subscribes before calling Connect, and on closing calls StopInventory before Disconnect.
    /// </summary>
    public interface IReaderInterface
    {
        bool IsConnected { get; }
        bool IsInventoryRunning { get; }

        event EventHandler<TagReadData> TagRead;
        event EventHandler<string> StatusChanged;
        event EventHandler<string> ErrorOccurred;

        bool Connect();
        bool Disconnect();
        bool StartInventory();
        bool StopInventory();
        List<TagReadData> GetReadTags(int maxTags = 50);
        bool ConfigureAntennas();
        bool SetPowerLevel(int powerLevel);
        string GetReaderInfo();
        string GetReaderType();
    }
}
