/*
 * Two reader payload records with lowercase member names: an alert record and a data record
 * carrying epcList, a list of strings. Neither class has a constructor, so facilities and epcList
 * are null until assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JsonDataClass
{
    public class JsonReaderAlert
    {
        public string readerId { get; set; }
        public string alertnumber { get; set; }
        public string description { get; set; }
        public string serverity { get; set; }
        public string optional { get; set; }
        public List<string> facilities { get; set; }
    }
    public class JsonReaderData
    {
        public string readerId { get; set; }
        public string facilityId { get; set; }
        public string eventType { get; set; }
        public List<string> epcList { get; set; }
    }
}
