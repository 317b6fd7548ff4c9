/*
 * Declares three enums that the data classes share: kinds of consignment, the steps of moving
 * goods to and from vehicles, HQ, drop points and outlets, and the kinds of stock transaction.
 * Every member has an explicit integer value. Json.NET writes that number by default when it
 * serializes one of these enums.
 */
namespace JsonDataClass
{
    public enum ConsignmentType
    {
        Parcel = 0,
        Totebox = 1
    }

    public enum AssignmentType
    {
        AssignToVehicle = 0,
        UnloadFromVehicle = 1,
        UnloadToHQ = 2,
        UnloadToDropPoint = 3,
        PickupFromOutlet = 4,
        PickupFromHQ = 5
    }

    /// <summary>
    /// Values run without gaps from 0 to 41, so adding new kinds at the end keeps the meaning of
    /// numbers already stored or sent.
    /// </summary>
    public enum TransactionType
    {
        Receive = 0,
        ReceiveWarranty = 1,
        ReceiveRepair = 2,
        ReceiveAssign = 3,
        TransferHQ = 4,
        TransferBranch = 5,
        MarkSold = 6,
        MarkReturn = 7,
        Cancel = 8,
        CreateTag = 9,
        PrintTag = 10,
        UpdateTag = 11,
        DeactivateTag = 12,
        StockTake = 13,
        StockAdjustment = 14,
        GoodReceive = 15,
        GoodIssue = 16,
        GoodTransfer = 17,
        GoodReturn = 18,
        GoodAdjust = 19,
        Dispose = 20,
        Repair = 21,
        Warranty = 22,
        CancelDispose = 23,
        Assign = 24,
        Unload = 25,
        SwapVehicle = 26,
        Return = 27,
        TransferAisle = 28,
        TransferAisleBin = 29,
        OutboundPickingScan = 30,
        ScrapPickingScan = 31,
        TransferPickingScan = 32,
        WMSTransfer = 33,
        WMSAdjustment = 34,
        WMSIssue = 35,
        WMSDispose = 36,
        WMSReceive = 37,
        WMSScrap = 38,
        WMSReturn = 39,
        WMSShipment = 40,
        WMSCycleCount = 41
    }
}
