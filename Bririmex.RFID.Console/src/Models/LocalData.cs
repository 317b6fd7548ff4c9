/*
 * Loads the checkout catalogue from two CSV files into lookup dictionaries. ProcessItemType reads
 * item types into ItemTypes keyed by item code, checking price and redemption points.
 * ProcessItemsData then reads tag rows into ItemListing keyed by EPC and links each one to an
 * already loaded type, so it must run after ProcessItemType. The first bad row stops loading with
 * an exception, and rows read before it stay in the dictionaries. The Csv classes map columns by
 * position, not by header name.
 */
using System;
using System.Collections.Generic;
using CsvHelper;
using CsvHelper.Configuration;
using System.IO;
using System.Globalization;
using CsvHelper.Configuration.Attributes;
using Newtonsoft.Json;
using System.Data.SQLite;


namespace Bririmex.RFID.Console.Models
{
    public class LoadedData
    {
        /// <summary>
        /// Filled only by ProcessItemType, so calling it twice on the same instance throws at the
        /// first repeated item code.
        /// </summary>
        public Dictionary<String, ItemType> ItemTypes = new Dictionary<String, ItemType>();

        public Dictionary<String, ItemsData> ItemListing = new Dictionary<String, ItemsData>();
        public void ProcessItemType()
        {
            try
            {

                // Setting HeaderValidated and MissingFieldFound to null turns off CsvHelper's
                // header and missing-column checks, so a short row yields the Default empty
                // strings instead of an error; the header row is still skipped.
                var config = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HasHeaderRecord = true,
                    Delimiter = ",",
                    HeaderValidated = null,
                    MissingFieldFound = null,
                };


                //READ Item Type CSV
                using (var reader = new StreamReader("ItemsData/RFIDAutomatedCheckoutSystem_ItemType.csv"))
                using (var csv = new CsvReader(reader, config))
                {
                    // GetRecords is lazy and parses rows as the loop pulls them, so the reader
                    // must stay open for the whole loop, which the enclosing using blocks ensure.
                    var records = csv.GetRecords<ItemTypeCsv>();
                    foreach (var record in records)
                    {
                        ItemType newItemType = new ItemType();
                        newItemType.ItemCode = record.ItemCode;
                        newItemType.ItemName = record.ItemName;
                        newItemType.Description = record.Description;
                        newItemType.Image = record.Image;
                        // The price is rounded to two places, so for example 3.14159 becomes 3.14;
                        // a blank or non-numeric Pricing column stops the load.
                        decimal p;
                        if(decimal.TryParse(record.Pricing, NumberStyles.Number, CultureInfo.InvariantCulture, out p))
                        {
                            newItemType.Pricing = Decimal.Round(p, 2);
                        }
                        else
                        {
                            throw new Exception("Invalid item(s) price! Please check the data.");
                        }
                        int rp;
                        // A failed parse leaves rp at 0, so blank, non-numeric, zero and negative
                        // values all reach the exception below, and each type needs at least 1
                        // point.
                        int.TryParse(record.RedemptionPoints, out rp);
                        if (rp > 0)
                        {
                            newItemType.RedemptionPoints = rp;
                        }
                        else
                        {
                            throw new Exception("Invalid item(s) redemption points! Please check the data.");
                        }
                        
                        // Add throws on a duplicate item code, and the catch below reports that as
                        // a failed load.
                        ItemTypes.Add(record.ItemCode, newItemType);
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure, file and CsvHelper errors included, reaches the caller as a plain
                // Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
        }
        public void ProcessItemsData()
        {
            try
            {

                var config = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HasHeaderRecord = true,
                    Delimiter = ",",
                    HeaderValidated = null,
                    MissingFieldFound = null,
                };

                //READ Items CSV
                using (var reader = new StreamReader("ItemsData/RFIDAutomatedCheckoutSystem_Items.csv"))
                using (var csv = new CsvReader(reader, config))
                {
                    var records = csv.GetRecords<ItemsDataCsv>();
                    foreach (var record in records)
                    {
                        ItemsData newTagRecord = new ItemsData();
                        // The Default attribute turns a missing EPC column into an empty string,
                        // so this check catches both blank and absent values.
                        if (string.IsNullOrEmpty(record.Epc))
                        {
                            throw new Exception("Invalid item(s) EPC! Please check the data.");
                        }
                        newTagRecord.Epc = record.Epc;
                        ItemType currentObj;
                        // The Type column must exactly match an ItemCode already in ItemTypes; an
                        // empty or unknown code leaves currentObj null and stops the load.
                        ItemTypes.TryGetValue(record.Type, out currentObj);
                        if (currentObj != null)
                        {
                            newTagRecord.Type = currentObj;
                        }
                        else
                        {
                            throw new Exception("Invalid item(s) type! Please check the data.");
                        }
                        // Duplicate EPCs throw here, so each tag maps to exactly one item.
                        ItemListing.Add(newTagRecord.Epc, newTagRecord);
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
    public class ItemsData
    {
        public String Epc { get; set; }
        public ItemType Type { get; set; }
    }
    public class ItemsDataCsv
    {
        [Index(0), Default("")]
        public String Epc { get; set; }
        [Index(1), Default("")]
        public String Type { get; set; }
    }
    public class ItemType
    {
        public String ItemCode { get; set; }
        public String ItemName { get; set; }
        public String Description { get; set; }
        public decimal Pricing { get; set; }
        public int RedemptionPoints { get; set; }
        public String Image { get; set; }
    }
    /// <summary>
    /// Price and points stay as text here so ProcessItemType can validate them itself and raise its
    /// own messages.
    /// </summary>
    public class ItemTypeCsv
    {
        [Index(0), Default("")]
        public String ItemCode { get; set; }
        [Index(1), Default("")]
        public String ItemName { get; set; }
        [Index(2), Default("")]
        public String Description { get; set; }
        [Index(3), Default("")]
        public String Pricing { get; set; }
        [Index(4), Default("")]
        public String RedemptionPoints { get; set; }
        [Index(5), Default("")]
        public String Image { get; set; }
    }
}
