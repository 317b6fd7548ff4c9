/*
 * Response envelopes that pair a success flag and a message with a list payload. Each constructor
 * starts the list empty, so a reply built in code serializes an empty array rather than null.
 */
using System.Collections.Generic;
namespace JsonDataClass
{
    public class JsonItemTypeResponse
    {
        public JsonItemTypeResponse()
        {
            ItemTypes = new List<JsonItemType>();
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonItemType> ItemTypes { get; set; }
    }

    public class JsonItemType
    {
    }

    public class JsonStockGroupResponse
    {
        public JsonStockGroupResponse()
        {
            ItemGroups = new List<JsonStockGroup>();
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonStockGroup> ItemGroups { get; set; }
    }
}
