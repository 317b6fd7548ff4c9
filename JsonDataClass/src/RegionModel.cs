/*
 * A region record keyed by CompanyId and a Region code, with two descriptions and an active flag,
 * plus a wrapper whose constructor creates RegionLists so it starts empty rather than null.
 */
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonRegionList
    {
        public JsonRegionList()
        {
            this.RegionLists = new List<JsonRegion>();
        }
        public List<JsonRegion> RegionLists { get; set; }
    }
    public class JsonRegion
    {
        public JsonRegion()
        {

        }
        public int CompanyId { get; set; }
        public string Region { get; set; }
        public string Description { get; set; }

        public string Description2 { get; set; }

        public bool IsActive { get; set; }
    }
}
