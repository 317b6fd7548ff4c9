/*
 * Groups an address with a set of string values and one integer, Num; Qty and Date are text, so
 * any arithmetic or date handling on them needs parsing first.
 */
using Newtonsoft.Json;

namespace JsonDataClass
{
    public class JsonPrinter
    {
        public string IpAddr { get; set; }
        public string IPNcode { get; set; }
        public string Batchcode { get; set; }
        public string Qtycode { get; set; }
        public string Ipn { get; set; }
        public string OnS { get; set; }
        public string Batch { get; set; }
        public string Qty { get; set; }
        public string Date { get; set; }

        public int Num { get; set; }
    }
}
