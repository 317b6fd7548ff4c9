/*
 * Defines plain data records for stock items, storage locations and job orders, plus response
 * envelopes that pair a Success flag and a Message with either one record or a list of records.
 * JsonItem is a flat record with decimal quantities and prices, and JsonItemList wraps a list of
 * them. ItemModel, LocationModel and JobOrderModel nest into each other: an item lists its orders
 * and its current and suggested locations, and an order lists its items and locations. Every list
 * property in this file is created by its constructor, so a fresh object exposes empty lists
 * rather than null.
 */
using System;
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonItemList
    {
        /// <summary>
        /// Creating the list here lets callers add entries right after construction, but the public
        /// setter can still replace it with null, so an instance received from elsewhere is not
        /// guaranteed a non-null list.
        /// </summary>
        public JsonItemList() {
            this.ItemLists = new List<JsonItem>();
        }
        public List<JsonItem> ItemLists { get; set; }
    }
    /// <summary>
    /// Its constructor sets nothing and it holds no collections, so unset strings are null, numbers
    /// are 0, bools are false and DateTime members are DateTime.MinValue.
    /// </summary>
    public class JsonItem
    {
        public JsonItem() { }
        public string ItemCode { get; set; }
        public string UOM { get; set; }
        public long DocKey { get; set; }
        public string Description { get; set; }
        public string Desc2 { get; set; }
        public string FurtherDescription { get; set; }
        public string ItemGroup { get; set; }
        public string ItemType { get; set; }
        /// <summary>
        /// Cost, quantity and price members are decimal, so a value such as 2.5 units is kept
        /// exactly and sums avoid binary floating-point rounding.
        /// </summary>
        public decimal AssemblyCost { get; set; }
        public string LeadTime { get; set; }
        public bool StockControl { get; set; }
        public bool HasSerialNo { get; set; }
        public bool HasBatchNo { get; set; }
        public decimal DutyRate { get; set; }
        public string Taxtype { get; set; }
        public string Note { get; set; }
        public string Location { get; set; }
        public string ImageFileName { get; set; }
        public string ImageBinStr { get; set; }
        public int CostingMethod { get; set; }
        public string SalesUOM { get; set; }
        public string PurchaseUOM { get; set; }
        public string ReportUOM { get; set; }
        public DateTime LastModified { get; set; }
        public string LastModifiedUserID { get; set; }
        public DateTime CreatedTimeStamp { get; set; }
        public string CreatedUserID { get; set; }
        public bool IsActive { get; set; }
        public DateTime LastUpdate { get; set; }
        public string SNFormatName { get; set; }
        public bool IsCalcBonusPoint { get; set; }
        public decimal MarkupRatio { get; set; }
        public bool HasPromoter { get; set; }
        public string GlobalCode { get; set; }
        public string ItemBrand { get; set; }
        public string ItemModel { get; set; }
        public int LeadTimeDay { get; set; }
        public string ExternalLink { get; set; }
        public bool Discontinued { get; set; }
        public bool AutoUOMConversion { get; set; }
        public string BaseUOM { get; set; }
        public bool BackOrderControl { get; set; }
        public string PurchaseTaxType { get; set; }
        public decimal BalQty { get; set; }
        public decimal BalUOMQty { get; set; }
        /// <summary>
        /// MinQty, MaxQty, ReOrderLvl and ReOrderQty are independent setters; nothing here checks
        /// that MinQty is at most MaxQty, so readers must not assume that order.
        /// </summary>
        public decimal MinQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal ReOrderLvl { get; set; }
        public decimal ReOrderQty { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string Barcode { get; set; }
        public decimal StockCountQty { get; set; }
        public decimal AdjustedQty { get; set; }
        public long StockCountEntryId { get; set; }
        public int StockCountLocationId { get; set; }
        public int CompanyId { get; set; }

        /// <summary>
        /// MinSellPrice and MaxSellPrice are not checked against StdSellPrice1 or StdSellPrice2;
        /// any price range rule has to be applied by whatever fills this record.
        /// </summary>
        public decimal StdSellPrice1 { get; set; }
        public decimal StdSellPrice2 { get; set; }
        public decimal MinSellPrice { get; set; }
        public decimal MaxSellPrice { get; set; }
        public string PrintTemplate { get; set; }


    }
    /// <summary>
    /// A new envelope builds an empty ItemModel, which in turn builds its three empty lists, so
    /// Item is non-null whatever Success is set to.
    /// </summary>
    public class ItemsReadBackModel
    {
        public ItemsReadBackModel() {
            this.Item = new ItemModel();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public ItemModel Item { get; set; }
    }
    /// <summary>
    /// Items starts empty, so a response to which nothing is added still carries an empty list
    /// rather than null.
    /// </summary>
    public class MultiItemsReadBackModel
    {
        public MultiItemsReadBackModel() {
            this.Items = new List<ItemModel>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<ItemModel> Items { get; set; }
    }
    /// <summary>
    /// Unlike JsonItem, quantities here are int, so converting a decimal such as 2.75 with an (int)
    /// cast truncates it to 2.
    /// </summary>
    public class ItemModel
    {
        /// <summary>
        /// Only lists are created here, not JobOrderModel instances, so building an ItemModel does
        /// not recurse even though JobOrderModel's constructor creates a list of ItemModel in turn.
        /// </summary>
        public ItemModel() {
            this.CurrentLocations = new List<LocationModel>();
            this.SuggestedLocations = new List<LocationModel>();
            this.Orders = new List<JobOrderModel>();
        }
        public string ItemCode { get; set; }
        public string BinLocation { get; set; }
        public string DestBinLocation { get; set; }
        public string SourceBinLocation { get; set; }
        public string Barcode { get; set; }
        public string Group { get; set; }
        public string Category { get; set; }
        public string Brand { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
        public string Packaging { get; set; }
        public string BatchNo { get; set; }
        public string EpcTag { get; set; }
        public string QPB { get; set; }
        public string UOM { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Qty, PickedQty, OrderQty and BalQty are stored separately; BalQty is not derived from
        /// OrderQty minus PickedQty here, so whoever sets them must keep them consistent.
        /// </summary>
        public int Qty { get; set; }
        public int PickedQty { get; set; }
        public int OrderQty { get; set; }
        public int BalQty { get; set; }
        public int SafetyLevel { get; set; }
        public string Details { get; set; }
        public string ExtraInfo { get; set; }
        /// <summary>
        /// Because JobOrderModel.Items holds ItemModel, placing an item into the Items of one of
        /// its own orders forms a reference cycle that cannot be written as plain nested JSON.
        /// HasOrder is not computed from Orders.Count.
        /// </summary>
        public List<JobOrderModel> Orders { get; set; }
        public bool HasOrder { get; set; }
        public bool HasTransferOrder { get; set; }
        public List<LocationModel> CurrentLocations { get; set; }
        public List<LocationModel> SuggestedLocations { get; set; }
        public string LNO { get; set; }
        public int PC1 { get; set; }
        public int PC2 { get; set; }
        public string PO { get; set; }
        /// <summary>
        /// SO is a long while PO and WO are strings, so an unset SO reads as 0 rather than null.
        /// </summary>
        public long SO { get; set; }
        public string WO { get; set; }
        public string AC { get; set; }
        public string MCS { get; set; }
        public int PC { get; set; }        
        public string PD { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Non-nullable, so an unset TransactionDate reads as DateTime.MinValue instead of null.
        /// </summary>
        public DateTime TransactionDate { get; set; }
    }
    public class LocationReadBackModel
    {
        public LocationReadBackModel() {
            this.Location = new LocationModel();
        }
        public bool Success { get; set; }
        public LocationModel Location { get; set; }
        public string Message { get; set; }
    }
    public class MultiLocationsReadBackModel
    {
        public MultiLocationsReadBackModel() {
            this.Locations = new List<LocationModel>();
        }
        public bool Success { get; set; }
        public List<LocationModel> Locations { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Its constructor sets nothing; HasParent is a separate flag and is not derived from whether
    /// Parent is set.
    /// </summary>
    public class LocationModel
    {
        public LocationModel() { }
        public string Location { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }
        public string EpcTag { get; set; }
        public bool HasParent { get; set; }
        public bool IsVehicle { get; set; }
        public string RegNo { get; set; }
        public string Company { get; set; }
        public string MakeModel { get; set; }
        public string Type { get; set; }
        public string Parent { get; set; }
        public string Warehouse { get; set; }
        public string Remarks { get; set; }
        public int Qty { get; set; }
    }
    /// <summary>
    /// A new envelope builds an empty JobOrderModel with its three empty lists, so Order is never
    /// null on a fresh instance.
    /// </summary>
    public class JobOrdersReadBackModel
    {
        public JobOrdersReadBackModel() {
            this.Order = new JobOrderModel();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public JobOrderModel Order { get; set; }
    }
    public class MultiJobOrdersReadBackModel
    {
        public MultiJobOrdersReadBackModel() {
            this.Orders = new List<JobOrderModel>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JobOrderModel> Orders { get; set; }
    }
    public class JobOrderModel
    {
        public JobOrderModel() {
            this.Items = new List<ItemModel>();
            this.Locations = new List<LocationModel>();
            this.VehicleNoList = new List<string>();
        }
        public long OrderNo { get; set; }
        public string Description { get; set; }
        public string VehicleNo { get; set; }
        public string LoadLocation { get; set; }
        public string LoadWarehouse { get; set; }
        public string Customer { get; set; }
        /// <summary>
        /// OrderQty, PickedQty and BalanceQty are independent; a BalanceQty of 3 for an order of 10
        /// with 7 picked holds only if the writer sets it so.
        /// </summary>
        public int OrderQty { get; set; }
        public int PickedQty { get; set; }
        public int BalanceQty { get; set; }
        public string Remarks { get; set; }
        public string OrderedBy { get; set; }
        public DateTime OrderedDate { get; set; }
        public DateTime EstimatedDelivery { get; set; }
        public List<ItemModel> Items { get; set; }
        public List<LocationModel> Locations { get; set; }
        /// <summary>
        /// VehicleReady, VehicleNo and VehicleNoList are set independently; none is computed from
        /// the others.
        /// </summary>
        public bool VehicleReady { get; set; }
        public List<string> VehicleNoList { get; set; }

        public string UID { get; set; }
        public string AC { get; set; }
        public string MCS { get; set; }
        /// <summary>
        /// PC is short here but int on ItemModel, so copying an item value needs an explicit cast,
        /// and in an unchecked context (short)40000 wraps to -25536.
        /// </summary>
        public short PC { get; set; }
        public string PD { get; set; }
        /// <summary>
        /// DueDate and DueFlag are separate members; DueFlag is not derived from DueDate in this
        /// class.
        /// </summary>
        public DateTime DueDate { get; set; }
        public string DueFlag { get; set; }
    }
}
