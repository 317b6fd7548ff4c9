/*
 * Defines a stock group record and a wrapper that holds a list of them; the wrapper's list starts
 * empty.
 */
using System;
using System.Collections.Generic;
namespace JsonDataClass
{
    public class JsonStockGroupList
    {
        public JsonStockGroupList()
        {
            StockGroupList = new List<JsonStockGroup>();
        }

        public List<JsonStockGroup> StockGroupList { get; set; }
    }

    public class JsonStockGroup
    {
        public JsonStockGroup()
        {
            // Defaults to the local time of construction. When Json.NET deserializes a payload
            // that has no LastUpdate, the object keeps this value instead of DateTime.MinValue.
            LastUpdate = DateTime.Now;
        }

        public int GroupId { get; set; }
        public bool IsActive { get; set; }
        public string StockGroup { get; set; }
        public string ShortCode { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string SaleCode { get; set; }
        public string Note { get; set; }
        public string ImageBinStr { get; set; }
        public DateTime LastUpdate { get; set; }
        public int CompanyId { get; set; }
    }
}
