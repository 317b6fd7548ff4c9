/*
 * A warehouse record with name, description, active flag and company and warehouse ids, plus a
 * list wrapper whose constructor creates LocationLists so it starts empty.
 */
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonWarehouseList
    {
        public JsonWarehouseList()
        {
            this.LocationLists = new List<JsonLocation>();
        }
        public List<JsonLocation> LocationLists { get; set; }
    }
    public class JsonWarehouse
    {
        public JsonWarehouse()
        {

        }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public int CompanyId { get; set; }
        public int WarehouseId { get; set; }
    }
}
