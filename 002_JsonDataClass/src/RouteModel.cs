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
        public int AntNo { get; set; }
        public decimal RSSI { get; set; }
        public int Power { get; set; }
        public bool Enable { get; set; }
    }
    public class RFIDReadersConfig
    {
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
        public List<string> Antennas { get; set; }
        public List<string> Gpo { get; set; }
        public List<string> Gpi { get; set; }
    }
    public class RFIDReaders
    {
        public static List<RFIDReaderClS> ReadersList()
        {
            List<RFIDReaderClS> _Readers = new List<RFIDReaderClS>();

            RFIDReaderClS m = new RFIDReaderClS();
            m.Brand = "Zebra";
            m.Model = "FX7500";
            m.Antennas.Add("2 Ports");
            m.Gpi.Add("3 Inputs");
            m.Gpo.Add("3 Outputs");
            _Readers.Add(m);


            m = new RFIDReaderClS();
            m.Brand = "Zebra";
            m.Model = "FX9600";
            m.Antennas.Add("4 Ports");
            m.Antennas.Add("8 Ports");
            m.Gpi.Add("3 Inputs");
            m.Gpo.Add("3 Outputs");
            _Readers.Add(m);

            return _Readers;

        }
    }
}
