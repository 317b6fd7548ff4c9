/*
 * Describes reader hardware configuration: each RFIDReadersConfig holds network settings plus
 * lists of GPIO entries and per-antenna settings, and JsonRFIDReaders wraps several of them in a
 * Success and Message envelope. RFIDReaderClS is a separate catalog record of brand, model and
 * text options for antennas and I/O. RFIDReaders.ReadersList builds a fixed catalog of two such
 * records.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JsonDataClass
{
    public class ReaderGpio
    {
        public ReaderGpio() { }
        public string Type { get; set; }
        public bool ActiveHigh { get; set; }
        public string Action { get; set; }
        public bool Enable { get; set; }
        public string IoName { get; set; }
        public int IoNo { get; set; }
    }
    public class AntConfig
    {
        public AntConfig() { }
        /// <summary>
        /// Per-antenna settings keyed by AntNo; nothing here checks that AntNo values within one
        /// Configs list are unique.
        /// </summary>
        public int AntNo { get; set; }
        public decimal RSSI { get; set; }
        public int Power { get; set; }
        public bool Enable { get; set; }
    }
    public class RFIDReadersConfig
    {
        /// <summary>
        /// Both lists start empty, so a new config can take GPIO and antenna entries without a null
        /// check.
        /// </summary>
        public RFIDReadersConfig()
        {
            this.Gpios = new List<ReaderGpio>();
            this.Configs = new List<AntConfig>();
        }
        public List<ReaderGpio> Gpios { get; set; }
        public List<AntConfig> Configs { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string ReaderName { get; set; }
        public string SiteName { get; set; }
        public bool Enable { get; set; }
        public bool AlarmOnFault { get; set; }
        public string MacAddress { get; set; }
        public string Model { get; set; }
        public string Brand { get; set; }
    }
    public class JsonRFIDReaders
    {
        public JsonRFIDReaders() {
            this.Readers = new List<RFIDReadersConfig>();
        }
        public List<RFIDReadersConfig> Readers { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
    public class RFIDReaderClS
    {
        public RFIDReaderClS()
        {
            this.Antennas = new List<string>();
            this.Gpo = new List<string>();
            this.Gpi = new List<string>();
        }
        public string Brand { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Options are stored as display text such as "2 Ports", not as counts, so getting a number
        /// from them requires parsing the text.
        /// </summary>
        public List<string> Antennas { get; set; }
        public List<string> Gpo { get; set; }
        public List<string> Gpi { get; set; }
    }
    public class RFIDReaders
    {
        /// <summary>
        /// Builds a new list on every call, so callers may change the returned list or its entries
        /// without affecting later calls.
        /// </summary>
        public static List<RFIDReaderClS> ReadersList()
        {
            List<RFIDReaderClS> readers = new List<RFIDReaderClS>();

            RFIDReaderClS reader = new RFIDReaderClS();
            reader.Brand = "Zebra";
            reader.Model = "FX7500";
            reader.Antennas.Add("2 Ports");
            reader.Gpi.Add("3 Inputs");
            reader.Gpo.Add("3 Outputs");
            readers.Add(reader);


            // A new instance is needed here: reusing the first object would make both list entries
            // the same instance with merged options.
            reader = new RFIDReaderClS();
            reader.Brand = "Zebra";
            reader.Model = "FX9600";
            // This entry offers two antenna options, so its Antennas.Count is 2 against 1 for the
            // first entry.
            reader.Antennas.Add("4 Ports");
            reader.Antennas.Add("8 Ports");
            reader.Gpi.Add("3 Inputs");
            reader.Gpo.Add("3 Outputs");
            readers.Add(reader);

            return readers;

        }
    }
}
