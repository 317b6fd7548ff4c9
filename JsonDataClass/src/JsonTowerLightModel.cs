/*
 * Two independent flags; nothing stops GreenLight and RedLight from both being true.
 */
using Newtonsoft.Json;

namespace JsonDataClass
{
    public class JsonTowerLightModel
    {
        public bool GreenLight { get; set; }
        public bool RedLight { get; set; }
    }
}
