/*
 * Plain property bags carry stock, order, stock-count, dashboard and login data between client and
 * service, with no behaviour beyond construction. Most reply classes pair a Success flag and
 * Message with a payload, while the bare list wrappers hold only a collection. Constructors build
 * each collection, and in a few replies a single child object, so callers can Add to or loop over
 * a fresh instance without a null check. Arrays, nested dashboards and DateTimes are not set by
 * any constructor and start at their language defaults. Nothing here validates, derives or
 * cross-checks a value: totals, remaining quantities and counts stay exactly as set.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace JsonDataClass
{
    #region Order

    /// <summary>
    /// One serial-numbered stock record that holds identity, quantity, placement codes and status
    /// flags together. It is the payload of JsonItemSerialResponse, JsonSingleItemSerialResponse
    /// and the Serials list of JsonItemOrderDetailsResponse.
    /// </summary>
    public class JsonItemSerial
    {
        public JsonItemSerial()
            : base()
        {
            // Every instance starts with an empty sub-list, including the one
            // JsonSingleItemSerialResponse builds, so SerialSub.Add works at once. The public
            // setter can still replace the list with null.
            SerialSub = new List<JsonItemSerialSub>();
        }

        /// <summary>
        /// This is nullable, so an absent case reads null rather than 0. The CaseId on
        /// JsonItemsResponse is a plain int, so copying a value across needs an explicit choice for
        /// null.
        /// </summary>
        public int? CaseId { get; set; }
        public string ItemCode { get; set; }
        public string OrderNo { get; set; }
        public string Desc { get; set; }
        public string SerialNo { get; set; }
        /// <summary>
        /// The New* fields hold a second serial, EPC and id beside the current ones. This class
        /// never copies or compares the two sets.
        /// </summary>
        public string NewSerialNo { get; set; }
        public string EpcNo { get; set; }
        public string NewEpcNo { get; set; }
        /// <summary>
        /// An unset long reads 0, so this class cannot tell a default SerialId or NewSerialId from
        /// an explicit 0.
        /// </summary>
        public long SerialId { get; set; }
        public long NewSerialId { get; set; }
        public long ItemId { get; set; }
        public string UOM { get; set; }
        public string BatchNo { get; set; }
        public string ReceiptId { get; set; }
        /// <summary>
        /// LineNo is a string here but an int on JsonItemOrderDetails, so moving a line number
        /// between them needs parsing, for example "3" to 3.
        /// </summary>
        public string LineNo { get; set; }
        public string SLoc { get; set; }
        public string CountMethod { get; set; }
        /// <summary>
        /// This is not nullable, so when never assigned it holds DateTime.MinValue, and a missing
        /// expiry looks the same as that minimum date.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// SplitQty and IsSplit are separate fields that nothing keeps in step, so IsSplit true
        /// with SplitQty 0 can be represented.
        /// </summary>
        public decimal SplitQty { get; set; }
        public int CompanyId { get; set; }
        public string LocationCode { get; set; }
        public string AisleCode { get; set; }
        public string AisleBinCode { get; set; }
        public string WarehouseCode { get; set; }
        public string BinCode { get; set; }
        public Boolean InOutlet { get; set; }
        public Boolean InWarehouse { get; set; }
        public Boolean IsSold { get; set; }
        public Boolean IsSplit { get; set; }
        public Boolean IsActive { get; set; }
        public Boolean IsConsign { get; set; }
        public List<JsonItemSerialSub> SerialSub { get; set; }
    }

    public partial class JsonItemSerialSub
    {
        /// <summary>
        /// This is a child row of JsonItemSerial.SerialSub. It repeats SerialId, ItemCode and
        /// SerialNo so each entry reads on its own, and its empty constructor leaves every value at
        /// its default.
        /// </summary>
        public JsonItemSerialSub() { }

        public long SerialId { get; set; }
        public string ItemCode { get; set; }
        public string SerialNo { get; set; }
        public decimal Qty { get; set; }
        public string UOM { get; set; }
    }

    public partial class JsonItemPrintListResp
    {
        /// <summary>
        /// The print list is created up front, so an empty result is an empty list, not null.
        /// Remarks is a free-text field that the other replies lack.
        /// </summary>
        public JsonItemPrintListResp()
        {
            ItemPrintList = new List<JsonItemPrint>();
        }

        public List<JsonItemPrint> ItemPrintList { get; set; }
        public Boolean Success { get; set; }
        public string Message { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// One row of JsonItemPrintListResp.ItemPrintList. It carries no fields, as nothing reads
    /// or writes one.
    /// </summary>
    public partial class JsonItemPrint
    {
    }

    public partial class JsonOrderResp
    {
        /// <summary>
        /// This has the same Orders list as JsonOrderList with Success and Message added. Both
        /// constructors create the list, so a reply with no orders still has a usable collection.
        /// </summary>
        public JsonOrderResp()
        {
            Orders = new List<JsonOrder>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonOrder> Orders { get; set; }
    }

    public partial class JsonOrderList
    {
        public JsonOrderList()
        {
            Orders = new List<JsonOrder>();
        }

        public List<JsonOrder> Orders { get; set; }
    }

    public partial class JsonOrder
    {
        /// <summary>
        /// Only Items is created. Strings stay null, and OrderDate and both timestamps stay
        /// DateTime.MinValue until set.
        /// </summary>
        public JsonOrder()
        {
            Items = new List<JsonOrderItem>();
        }

        public long OrderId { get; set; }
        public int CompanyId { get; set; }
        public string OrderNo { get; set; }
        public string Customer { get; set; }
        public DateTime OrderDate { get; set; }
        public string Description { get; set; }
        public string Agent { get; set; }
        public string InvAddr1 { get; set; }
        public string InvAddr2 { get; set; }
        public string InvAddr3 { get; set; }
        public string InvAddr4 { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Fax1 { get; set; }
        public string Fax2 { get; set; }
        public string Note { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// NettTotal, TaxTotal and GrandTotal are stored, not computed. Changing Items or their
        /// SubTotal leaves them untouched, so NettTotal 100 and TaxTotal 6 yield GrandTotal 106
        /// only if the sender sets it that way.
        /// </summary>
        public decimal NettTotal { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public DateTime CreatedTimeStamp { get; set; }
        public DateTime UpdatedTimeStamp { get; set; }
        /// <summary>
        /// CreatedBy and UpdatedBy are plain ints, so an unset value reads 0.
        /// </summary>
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
        public List<JsonOrderItem> Items { get; set; }
    }

    public partial class JsonOrderItem
    {
        public long OrderDtlId { get; set; }
        public int CompanyId { get; set; }
        public string OrderNo { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public int Seq { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// FocQty is held apart from Qty, and no field here sums the two.
        /// </summary>
        public decimal FocQty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal TaxAmt { get; set; }
        public decimal TaxPercentage { get; set; }
        /// <summary>
        /// SubTotal is stored as given. It is not recomputed from Qty, UnitPrice, Discount or
        /// TaxAmt, so a line of 2 at 10.00 keeps whatever SubTotal the sender wrote.
        /// </summary>
        public decimal SubTotal { get; set; }
        public string Remarks { get; set; }
        public string UOM { get; set; }

        /// <summary>
        /// There is no list to create, so the constructor does nothing and every numeric field
        /// starts at 0.
        /// </summary>
        public JsonOrderItem() { }
    }

    #endregion

    public partial class JsonSupplierListResponse
    {
        /// <summary>
        /// This is the reply form of JsonSupplierList. Its list starts empty, so an empty supplier
        /// search still yields a collection.
        /// </summary>
        public JsonSupplierListResponse()
        {
            Suppliers = new List<JsonSupplier>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }

        public List<JsonSupplier> Suppliers { get; set; }
    }

    public partial class JsonSupplierList
    {
        public JsonSupplierList()
        {
            // The bare wrapper also creates its list, so callers can Add without checking for
            // null.
            Suppliers = new List<JsonSupplier>();
        }

        public List<JsonSupplier> Suppliers { get; set; }
    }

    /// <summary>
    /// One supplier in JsonSupplierListResponse and JsonSupplierList. It carries no fields, as
    /// nothing reads or writes one.
    /// </summary>
    public partial class JsonSupplier
    {
    }

    #region Dashboard

    public partial class JsonOverallProgress
    {
        public string Description { get; set; }
        /// <summary>
        /// Nothing here derives a ratio. A caller computing CountedQty / TotalQty must guard
        /// against a TotalQty of 0, since decimal division by zero throws DivideByZeroException;
        /// for example, 40 counted of 160 gives 0.25.
        /// </summary>
        public decimal TotalQty { get; set; }
        public decimal CountedQty { get; set; }

        public JsonOverallProgress() { }
    }

    public partial class JsonDashboard
    {
        public JsonDashboard()
        {
            // All five series share the JsonOverallProgress shape and start empty, so a dashboard
            // with no data still enumerates cleanly.
            StockCountProgress = new List<JsonOverallProgress>();
            GroupDistribution = new List<JsonOverallProgress>();
            LocationDistribution = new List<JsonOverallProgress>();
            StockLevel = new List<JsonOverallProgress>();
            DiscrepancyLevel = new List<JsonOverallProgress>();
        }

        public List<JsonOverallProgress> StockCountProgress { get; set; }
        public List<JsonOverallProgress> GroupDistribution { get; set; }
        public List<JsonOverallProgress> LocationDistribution { get; set; }
        public List<JsonOverallProgress> StockLevel { get; set; }
        public List<JsonOverallProgress> DiscrepancyLevel { get; set; }
    }

    #endregion

    /// <summary>
    /// This has Success and Message only, the same shape as JsonDefaultResponse. A new instance has
    /// Success false and Message null.
    /// </summary>
    public class JsonReadBack
    {
        public JsonReadBack()
        {

        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
    }

    public class JsonLocationsReadBack
    {
        public JsonLocationsReadBack()
        {

        }

        public Boolean Success { get; set; }
        /// <summary>
        /// The array is never created by the constructor, so unlike the lists elsewhere it is null
        /// on a new instance, and callers must check before reading Length.
        /// </summary>
        public string[] Locations { get; set; }
        public string Message { get; set; }
    }

    #region Finish Goods

    public partial class JsonFinishGoodReadBack
    {
        public JsonFinishGoodReadBack()
        {
        }

        public Boolean Success { get; set; }
        public string FCode { get; set; }
        public string Desc { get; set; }
        /// <summary>
        /// Length and Width are strings, so no numeric parsing or unit handling happens here.
        /// </summary>
        public string Length { get; set; }
        public string Width { get; set; }
        public string OrderNo { get; set; }
        public string Remark { get; set; }
        public string Message { get; set; }
    }

    public partial class JsonFinishGoodBundleReadBack
    {
        public JsonFinishGoodBundleReadBack()
        {
        }

        public Boolean Success { get; set; }
        /// <summary>
        /// Qty is an int here, while most other quantities in this file are decimal, so fractional
        /// values cannot be carried.
        /// </summary>
        public int Qty { get; set; }
        public string OrderNo { get; set; }
        public string Remark { get; set; }
        public string Message { get; set; }
    }

    #endregion

    #region Item Order Setup

    public partial class JsonItemMasterList
    {
        public JsonItemMasterList()
        {
            // This creates the item list so a fresh wrapper can be filled with Add.
            ItemLists = new List<JsonItemMaster>();
        }

        public List<JsonItemMaster> ItemLists { get; set; }
    }
    public partial class JsonItemMaster
    {
        public JsonItemMaster() { }

        public string Group { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string PartNo { get; set; }
        public string Barcode { get; set; }
        public Boolean StockControl { get; set; }
        public Boolean Active { get; set; }
        public string UOM { get; set; }
        /// <summary>
        /// BalQty and BalUOMQty are separate fields, and this class does not convert one into the
        /// other.
        /// </summary>
        public decimal BalQty { get; set; }
        public decimal BalUOMQty { get; set; }
        /// <summary>
        /// Nothing enforces MinQty not above MaxQty, or any relation to ReOrderLvl and ReOrderQty.
        /// </summary>
        public decimal MinQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal ReOrderLvl { get; set; }
        public decimal ReOrderQty { get; set; }
        /// <summary>
        /// LastUpdated is a string, unlike the DateTime LastUpdate on JsonUom, so no date parsing
        /// happens on this side.
        /// </summary>
        public string LastUpdated { get; set; }
        public string LastUpdatedUser { get; set; }
    }

    #region Orders

    public partial class JsonItemOrderList
    {
        public JsonItemOrderList()
        {
            OrderLists = new List<JsonItemOrder>();
        }

        public List<JsonItemOrder> OrderLists { get; set; }
    }
    public partial class JsonItemOrder
    {
        public JsonItemOrder()
        {
            // Only OrderItems is created. DeliveryDate and OrderDate start at DateTime.MinValue.
            OrderItems = new List<JsonItemOrderDetails>();
        }

        public string OrderNo { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public string OrderDetail { get; set; }
        public string Remarks { get; set; }
        public string SupplierCode { get; set; }
        public string OrderBy { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime OrderDate { get; set; }
        public int SkuQty { get; set; }
        public int OrderQty { get; set; }
        public int GeneratedQty { get; set; }
        public int PrintedQty { get; set; }
        public int ReceivedQty { get; set; }
        /// <summary>
        /// RemainingQty is stored, not derived. OrderQty 10 with ReceivedQty 4 shows 6 only if the
        /// sender sets 6.
        /// </summary>
        public int RemainingQty { get; set; }
        public Boolean IsCompleted { get; set; }
        public decimal TotalAmtRMB { get; set; }
        public decimal TotalLandedCost { get; set; }
        public int TotalGenerated { get; set; }
        public int TotalPrinted { get; set; }
        /// <summary>
        /// IsClosed and ClosedDate are independent, so a closed order may carry a null ClosedDate,
        /// and the reverse is also possible.
        /// </summary>
        public Boolean IsClosed { get; set; }
        public DateTime? ClosedDate { get; set; }
        public List<JsonItemOrderDetails> OrderItems { get; set; }
    }

    public partial class JsonItemOrderDetails
    {
        /// <summary>
        /// This is one order line that repeats the header fields of JsonItemOrder and adds ItemCode
        /// and LineNo. It holds no nested list, so the constructor has nothing to create.
        /// </summary>
        public JsonItemOrderDetails() { }

        public string OrderNo { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public string ItemCode { get; set; }
        public string OrderDetail { get; set; }
        public string Remarks { get; set; }
        public string SupplierCode { get; set; }
        public string OrderBy { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime OrderDate { get; set; }
        public int SkuQty { get; set; }
        public int OrderQty { get; set; }
        public int GeneratedQty { get; set; }
        public int PrintedQty { get; set; }
        public int ReceivedQty { get; set; }
        public int RemainingQty { get; set; }
        /// <summary>
        /// LineNo is an int here, unlike the string LineNo on JsonItemSerial.
        /// </summary>
        public int LineNo { get; set; }
        public Boolean IsCompleted { get; set; }
    }

    #endregion

    public partial class JsonItemBarcodeList
    {
        public JsonItemBarcodeList()
        {
            // This creates the barcode list so the wrapper is never empty-handed on construction.
            ItemBarcodeList = new List<JsonItemBarcode>();
        }

        public List<JsonItemBarcode> ItemBarcodeList { get; set; }

    }
    public partial class JsonItemBarcode
    {
        public JsonItemBarcode() { }

        public string ItemCode { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// BarcodeId and ItemId are longs while CompanyId is an int, matching the id widths used on
        /// JsonItemSerial.
        /// </summary>
        public long BarcodeId { get; set; }
        public long ItemId { get; set; }
        public string UOM { get; set; }
        public int CompanyId { get; set; }
    }

    #region Image

    public partial class JsonItemImg
    {
        public JsonItemImg() { }
        /// <summary>
        /// The image travels as a single string property, and nothing in this class encodes or
        /// decodes it.
        /// </summary>
        public string ImageBinStr { get; set; }
    }

    #endregion

    #region Uom

    public partial class JsonUomList
    {
        public JsonUomList()
        {
            // This creates the list so UOM rows can be added straight away.
            UomLists = new List<JsonUom>();
        }

        public List<JsonUom> UomLists { get; set; }
    }

    public partial class JsonUom
    {
        public JsonUom() { }

        public string ItemCode { get; set; }
        public string Shelf { get; set; }
        public string UOM { get; set; }

        public string WeightUOM { get; set; }
        public string VolumeUOM { get; set; }
        public string Barcode { get; set; }

        /// <summary>
        /// Every decimal below starts at 0 when not sent, so an unset price or ratio cannot be told
        /// apart from a real zero here.
        /// </summary>
        public decimal Rate { get; set; }
        public decimal Price { get; set; }
        public decimal Price2 { get; set; }

        public decimal Price3 { get; set; }
        public decimal Price4 { get; set; }
        public decimal Price5 { get; set; }
        public decimal Price6 { get; set; }

        public decimal MarkupRatio { get; set; }
        public decimal MarkdownRatio { get; set; }
        public decimal MarkupRatio2 { get; set; }

        public decimal MarkupRatio3 { get; set; }
        public decimal MarkupRatio4 { get; set; }
        public decimal MarkupRatio5 { get; set; }
        public decimal MarkupRatio6 { get; set; }

        public decimal MarkupMinPrice { get; set; }
        public decimal MarkupMaxPrice { get; set; }
        public decimal Cost { get; set; }
        public decimal RealCost { get; set; }

        public decimal ReorderLevel { get; set; }
        public decimal MostRecentlyCost { get; set; }
        public decimal MinSalePrice { get; set; }
        public decimal MaxSalePrice { get; set; }
        public decimal MinPurchasePrice { get; set; }

        public decimal MaxPurchasePrice { get; set; }
        public decimal MinQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal NormalLevel { get; set; }

        public decimal ReOLevel { get; set; }
        public decimal ReOQty { get; set; }
        public decimal FocLevel { get; set; }
        public decimal FocQty { get; set; }
        public decimal BonusPointQty { get; set; }

        public decimal BonusPoint { get; set; }
        public decimal RedeemBonusPoint { get; set; }
        public decimal CSGNQty { get; set; }
        public decimal Weight { get; set; }
        public decimal Volume { get; set; }

        /// <summary>
        /// This is non-nullable, so it reads DateTime.MinValue when the value is absent.
        /// </summary>
        public DateTime LastUpdate { get; set; }
    }

    #endregion

    #region Location Qty

    public partial class JsonLocationQtyList
    {
        public JsonLocationQtyList()
        {
            // This creates the list so location quantities can be added without a null check.
            LocationQtyLists = new List<JsonItemLocationQty>();
        }

        public List<JsonItemLocationQty> LocationQtyLists { get; set; }
    }

    public partial class JsonItemLocationQty
    {
        public JsonItemLocationQty()
        {

        }

        public string ItemCode { get; set; }
        public string LocationCode { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// This is named MostRecentCost, while JsonUom uses MostRecentlyCost, so mapping code must
        /// pair the two names by hand.
        /// </summary>
        public decimal MostRecentCost { get; set; }
        public int CompanyId { get; set; }
        public string UOM { get; set; }
    }

    #endregion

    public class JsonCustomerListResponse
    {
        public JsonCustomerListResponse()
        {
            // The Customers list starts empty, so a reply with no matches still has a collection
            // to enumerate.
            Customers = new List<JsonCustomer>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonCustomer> Customers { get; set; }
    }

    public class JsonCustomerList
    {
        public JsonCustomerList()
        {
            Customers = new List<JsonCustomer>();
        }

        public List<JsonCustomer> Customers { get; set; }
    }

    /// <summary>
    /// One customer in JsonCustomerListResponse and JsonCustomerList. It carries no fields, as
    /// nothing reads or writes one.
    /// </summary>
    public class JsonCustomer
    {
    }

    public class JsonLocationList
    {
        public JsonLocationList()
        {
            // The LocationLists collection starts empty for the same reason as the other wrappers.
            LocationLists = new List<JsonLocation>();
        }

        public List<JsonLocation> LocationLists { get; set; }
    }

    /// <summary>
    /// One location in JsonLocationList, JsonWarehouseList, JsonItemLocationResponse and
    /// JsonSingleLocationResponse. It carries no fields, as nothing reads or writes one.
    /// </summary>
    public class JsonLocation
    {
    }

    #endregion

    public class JsonAuthResponse
    {
        public Boolean Success { get; set; }
        public string Message { get; set; }
        public JsonAuth AuthHeader { get; set; }

        public JsonAuthResponse()
        {
            // AuthHeader is built up front, so a new reply never has a null header, though a
            // failed login may leave it holding only default values.
            AuthHeader = new JsonAuth();
        }
    }

    /// <summary>
    /// The header of JsonAuthResponse. It carries no fields, as nothing reads or writes one.
    /// </summary>
    public class JsonAuth
    {
    }

    public class JsonDefaultResponse
    {
        public JsonDefaultResponse()
            :base()
        {
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
    }

    public class JsonItemCountResponse
    {
        public JsonItemCountResponse()
            : base()
        { }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Count is carried on its own, with no list beside it to check it against.
        /// </summary>
        public int Count { get; set; }
    }

    public class JsonTokenResponse
    {
        public JsonTokenResponse()
            : base()
        { }

        /// <summary>
        /// The property names are lower-case, unlike every other class here, so any code matching
        /// on property names must use this casing.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
    }

    public class JsonDashboardResponse
    {
        public JsonDashboardResponse()
            : base()
        { }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The constructor does not create Dashboard, so it is null on a new instance, unlike
        /// AuthHeader on JsonAuthResponse.
        /// </summary>
        public JsonDashboard Dashboard { get; set; }
    }

    public class JsonItemsResponse
    {
        public JsonItemsResponse()
        {
            Items = new List<JsonItem>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// This is a long here but an int on JsonItemMastersResponse, JsonStockCountMasterResponse
        /// and JsonStockCountReportResponse, so values above int range would not fit when copied
        /// across.
        /// </summary>
        public long StockTakeMasterId { get; set; }
        public int CaseId { get; set; }
        public List<JsonItem> Items { get; set; }
    }

    public class JsonItemOrdersResponse
    {
        public JsonItemOrdersResponse()
        {
            Orders = new List<JsonItemOrder>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemOrder> Orders { get; set; }
    }

    public class JsonItemOrderDetailsResponse
    {
        public JsonItemOrderDetailsResponse()
        {
            // Both lists are created, so a reply may return order lines, serials or both without
            // null checks.
            Orders = new List<JsonItemOrderDetails>();
            Serials = new List<JsonItemSerial>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemSerial> Serials { get; set; }
        public List<JsonItemOrderDetails> Orders { get; set; }
    }

    public class JsonItemMastersResponse
    {
        public JsonItemMastersResponse()
        {
            Items = new List<JsonItemMaster>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public int StockTakeMasterId { get; set; }
        public List<JsonItemMaster> Items { get; set; }
    }

    public class JsonStockCountMasterResponse
    {
        public JsonStockCountMasterResponse()
            : base()
        {
            // StockCounts starts empty, while Description and Location stay null until set.
            StockCounts = new List<JsonStockCountMaster>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public int StockTakeMasterId { get; set; }
        public List<JsonStockCountMaster> StockCounts { get; set; }
    }

    public class JsonStockCountReportResponse
    {
        public JsonStockCountReportResponse()
            : base()
        {
            Reports = new List<StockCountDiscrepancyModel>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// TotalCount is set separately and is not taken from Reports.Count, so the two can differ.
        /// </summary>
        public int TotalCount { get; set; }
        public int StockTakeMasterId { get; set; }
        public List<StockCountDiscrepancyModel> Reports { get; set; }
    }

    public class JsonItemImgResponse
    {
        public JsonItemImgResponse()
            : base()
        { }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// This reply carries the image as a plain string, not as a JsonItemImg object.
        /// </summary>
        public string Image { get; set; }
    }

    public class JsonItemBrandResponse
    {
        public JsonItemBrandResponse()
        {
            // This reply and the brand, model, UOM and location replies below all create their
            // list in the constructor, so an empty answer is still an empty list.
            ItemBrands = new List<JsonItemBrand>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemBrand> ItemBrands { get; set; }
    }

    /// <summary>
    /// One brand in JsonItemBrandResponse. It carries no fields, as nothing reads or writes
    /// one.
    /// </summary>
    public class JsonItemBrand
    {
    }

    public class JsonItemModelResponse
    {
        public JsonItemModelResponse()
        {
            ItemModels = new List<JsonItemModel>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemModel> ItemModels { get; set; }
    }

    /// <summary>
    /// One model in JsonItemModelResponse, not an item (that is ItemModel). It carries no
    /// fields, as nothing reads or writes one.
    /// </summary>
    public class JsonItemModel
    {
    }

    public class JsonItemUomResponse
    {
        public JsonItemUomResponse()
        {
            Uoms = new List<JsonUom>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonUom> Uoms { get; set; }
    }

    public class JsonItemLocationResponse
    {
        public JsonItemLocationResponse()
        {
            Locations = new List<JsonLocation>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonLocation> Locations { get; set; }
    }

    public class JsonSingleLocationResponse
    {
        public JsonSingleLocationResponse()
        {
            // Although the name is plural, this holds one JsonLocation, created up front so it is
            // not null on a new instance.
            Locations = new JsonLocation();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public JsonLocation Locations { get; set; }
    }

    public class JsonWarehouseResponse
    {
        public JsonWarehouseResponse()
        {
            Warehouses = new List<JsonWarehouse>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonWarehouse> Warehouses { get; set; }
    }

    public class JsonItemBarcodeResponse
    {
        public JsonItemBarcodeResponse()
        {
            // Barcodes starts empty so the list can be filled or enumerated at once.
            Barcodes = new List<JsonItemBarcode>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemBarcode> Barcodes { get; set; }
    }

    public class JsonItemSerialResponse
    {
        public JsonItemSerialResponse()
        {
            SerialNos = new List<JsonItemSerial>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }

        public List<JsonItemSerial> SerialNos { get; set; }
    }

    public class JsonSingleItemSerialResponse
    {
        public JsonSingleItemSerialResponse()
        {
            // This holds a single serial. Building it through JsonItemSerial's constructor also
            // gives it an empty SerialSub list.
            SerialNos = new JsonItemSerial();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public JsonItemSerial SerialNos { get; set; }
    }

    public class JsonItemLocationQtyResponse
    {
        public JsonItemLocationQtyResponse()
        {
            // This list holds JsonItemLocationQty rows, not JsonLocation, despite sharing the
            // Locations name with JsonItemLocationResponse.
            Locations = new List<JsonItemLocationQty>();
        }

        public Boolean Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemLocationQty> Locations { get; set; }
    }
}
