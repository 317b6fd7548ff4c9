/*
 * Sale order transfer objects: two response envelopes of identical shape, a plain list wrapper,
 * and an order header that owns its line items. Every class that holds a list creates it empty in
 * the constructor, so serializing a newly built instance gives empty arrays, not nulls.
 */
using System;
using System.Collections.Generic;
namespace JsonDataClass
{
    public class JsonSaleOrderResponse
    {
        public JsonSaleOrderResponse()
        {
            Orders = new List<JsonSaleOrder>();
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonSaleOrder> Orders { get; set; }
    }

    /// <summary>
    /// Has the same members as JsonSaleOrderResponse, so both produce the same JSON and either one
    /// can be deserialized into the other.
    /// </summary>
    public class JsonSaleOrderResp
    {
        public JsonSaleOrderResp()
        {
            Orders = new List<JsonSaleOrder>();
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonSaleOrder> Orders { get; set; }
    }

    public class JsonSaleOrderList
    {
        public JsonSaleOrderList()
        {
            Orders = new List<JsonSaleOrder>();
        }

        public List<JsonSaleOrder> Orders { get; set; }
    }

    public class JsonSaleOrder
    {
        public JsonSaleOrder()
        {
            Items = new List<JsonSaleOrderItem>();
        }

        public long OrderId { get; set; }
        public int CompanyId { get; set; }
        public string OrderNo { get; set; }
        public string Customer { get; set; }
        /// <summary>
        /// DateTime members that are never set stay at DateTime.MinValue, and that value is what
        /// gets serialized.
        /// </summary>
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
        /// Totals use decimal, which keeps amounts like 0.10 exact instead of adding binary
        /// floating-point error.
        /// </summary>
        public decimal NettTotal { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public DateTime CreatedTimeStamp { get; set; }
        public DateTime UpdatedTimeStamp { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }

        public List<JsonSaleOrderItem> Items { get; set; }
    }

    /// <summary>
    /// Each line carries its own CompanyId and OrderNo, the same members that identify the header
    /// in JsonSaleOrder.
    /// </summary>
    public class JsonSaleOrderItem
    {
        public long OrderDtlId { get; set; }
        public int CompanyId { get; set; }
        public string OrderNo { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public int Seq { get; set; }
        public decimal Qty { get; set; }
        public decimal FocQty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal TaxAmt { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal SubTotal { get; set; }
        public string Remarks { get; set; }
        public string UOM { get; set; }
    }
}
