/*
 * Stock count session header with one summary per count, plus a single counted-item entry. Dates,
 * company and location are held as strings, so deserialization does no parsing or format check and
 * keeps the text as sent.
 */
using System.Collections.Generic;
namespace JsonDataClass
{
    public class JsonStockCountMaster
    {
        public JsonStockCountMaster()
        {
            // Starts empty, so a header built in code serializes an empty StockCounts array.
            StockCounts = new List<JsonStockCount>();
        }

        public long StockCountId { get; set; }
        /// <summary>
        /// Count and PostableCount are set separately from StockCounts. Nothing here keeps them
        /// equal to that list's length or to the number of its Postable entries.
        /// </summary>
        public int Count { get; set; }
        public int PostableCount { get; set; }
        public string CompanyId { get; set; }
        public string LocationId { get; set; }
        public string Description { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string StartDate { get; set; }
        public string CutOffDate { get; set; }
        public string Status { get; set; }
        public bool Posted { get; set; }
        public string CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string PostedDate { get; set; }
        public string PostedBy { get; set; }
        public string UpdatedBy { get; set; }
        public string UpdatedDate { get; set; }
        public int Type { get; set; }
        public decimal TotalQty { get; set; }

        public List<JsonStockCount> StockCounts { get; set; }
    }

    public class JsonStockCount
    {
        public decimal TotalCounted { get; set; }
        public int CountNumber { get; set; }
        public bool Postable { get; set; }
    }

    public class JsonStockCountEntry
    {
        public JsonStockCountEntry()
        {
        }

        public long EntryId { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string UOM { get; set; }
        public decimal TotalQty { get; set; }
        public decimal SystemQty { get; set; }
    }
}
