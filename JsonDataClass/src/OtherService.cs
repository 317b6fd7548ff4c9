/*
 * Converts objects to and from BSON bytes through Json.NET. Also defines the row model that
 * compares counted stock against recorded totals.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System;
using System.Collections.Generic;
using System.IO;
namespace JsonDataClass
{
    public class Serializer
    {
        public static byte[] ObjectToByteArray(object obj)
        {
            MemoryStream ms = new MemoryStream();
            // The using block must close before ToArray is called, because disposing the writer
            // flushes its buffered output into the stream. MemoryStream.ToArray still works after
            // the stream is closed.
            using (BsonWriter writer = new BsonWriter(ms))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(writer, obj);
            }
            return ms.ToArray();
        }


        /// <summary>
        /// Convert byte[] to object
        /// type = typeof(object)
        /// </summary>
        public static object ByteArrayToObject(byte[] arrBytes, Type type)
        {
            // Reads the bytes as BSON and builds an instance of the given type. The result is
            // returned as object, so callers cast it back to that same type.
            MemoryStream memStream = new MemoryStream(arrBytes);

            using (BsonReader reader = new BsonReader(memStream))
            {
                JsonSerializer serializer = new JsonSerializer();
                return serializer.Deserialize(reader, type);
            }
        }
    }

    public class StockCountDiscrepancyModel
    {
        public string StockCode { get; set; }
        public string ItemGroup { get; set; }
        public string Description { get; set; }
        public string Packaging { get; set; }
        public decimal QPB { get; set; }
        public int SupplierId { get; set; }
        public long StockId { get; set; }
        public long StockCountId { get; set; }
        public string Uom { get; set; }
        public string Unit { get; set; }
        public decimal TotalQty { get; set; }
        public decimal CountedQty { get; set; }
        public decimal Variance { get; set; }
        public decimal SafetyLevel { get; set; }

        /// <summary>
        /// These two lists have no initializer, so they stay null unless the caller or the
        /// deserializer sets them.
        /// </summary>
        public List<decimal> CountedQtyLists { get; set; }
        public List<string> CountedUOMLists { get; set; }
    }
}
