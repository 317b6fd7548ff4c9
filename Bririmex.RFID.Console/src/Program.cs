/*
 * Starts the kiosk's single window and defines the plain data shapes shared across the program.
 * The JSON read-back classes each pair a Success flag and a Message with their own response
 * fields. The tag, location, sensor and access-level classes carry scan state in memory, and none
 * of them holds logic beyond creating empty collections. Main sets up Windows Forms rendering and
 * then hands control to the reader form until it closes.
 */
using Bririmex.RFID.Console.Forms;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Diagnostics;
using Bririmex.RFID.Console.Models;
using Newtonsoft.Json;
using System.Net.NetworkInformation;





namespace Bririmex.RFID.Console
{
    /// <summary>
    /// Smallest response shape, a success flag with a message; the response classes below repeat
    /// this pair and add their own fields.
    /// </summary>
    public class JsonReadBack
    {
        public bool Success { get; set; }
        public String Message { get; set; }
        
        public JsonReadBack() { }

    }

    public class JsonLocationsReadBack
    {
        public bool Success { get; set; }        
        public String[] Locations { get; set; }
        public String Message { get; set; }

        public JsonLocationsReadBack() { }
    }

    public class JsonRawMaterialReadBack
    {
        public bool Success { get; set; }
        public String RCode { get; set; }
        public String Desc { get; set; }
        public String Location { get; set; }
        public String UOM { get; set; }
        public String Remarks { get; set; }
        public int QPB { get; set; }
        public int Qty { get; set; }        
        public String Message { get; set; }
        public String ImageUrl { get; set; }

        public JsonRawMaterialReadBack() { }
    }

    public class JsonFinishGoodReadBack
    {
        public bool Success { get; set; }
        public String FCode { get; set; }
        public String Desc { get; set; }
        public String Length { get; set; }
        public String Width { get; set; }
        public String OrderNo { get; set; }
        public String Remark { get; set; }
        public String Message { get; set; }
        public JsonFinishGoodReadBack() { }
    }
    public class JsonFinishGoodBundleReadBack
    {
        public bool Success { get; set; }
        public int Qty { get; set; }
        public String OrderNo { get; set; }
        public String Remark { get; set; }
        public String Message { get; set; }
        public JsonFinishGoodBundleReadBack() { }
    }
    /// <summary>
    /// Adds an alarm flag, two label strings and an asset number to the success and message pair.
    /// </summary>
    public class JsonMovementResponse {

        public bool TriggerAlarm { get; set; }        
        public String ExternalLabel { get; set; }
        public String InternalLablel { get; set; }
        public int AssetId { get; set; }
        public bool Success { get; set; }
        public String Message { get; set; }

        public JsonMovementResponse() { }
    }



        static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Both rendering calls must run before any form is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists, so they stay ahead of
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Run blocks on the message loop until this form closes, so Main, and with it the
            // process, ends when the form does.
            Application.Run(new ReaderServerFrm("scan"));
            

        }


    }
    [Serializable]
    public class TagLists
    {
        public List<TagInfo> TagData { get; set; }
        /// <summary>
        /// The constructor pre-creates the list so a fresh instance can be added to without a null
        /// check; the other list-holding classes below do the same.
        /// </summary>
        public TagLists()
        {
            this.TagData = new List<TagInfo>();

        }
    }
    [Serializable]
    public class TagInfo
    {
        public string TagEPC { get; set; }
        public string Name { get; set; }
        public int TagID { get; set; }
    }
    [Serializable]
    public class TagMasterData {
        public List<TagInfo> TagInfoList { get; set; }
        public TagMasterData()
        {
            this.TagInfoList = new List<TagInfo>();
        }
    }
    [Serializable]
    public class AccessLevelList
    {
        public List<AccessLevel> AccessLevels{ get; set; }
        public AccessLevelList()
        {
            this.AccessLevels = new List<AccessLevel>();
        }

    }
    /// <summary>
    /// Plain holder: Count, LastSeen, IsTagValid and ScannedAntenna change only when a caller sets
    /// them, since nothing here updates them.
    /// </summary>
    [Serializable]
    public class ScannedTag
    {
        public String TagEPC { get; set; }
        public String Name { get; set; }
        public DateTime LastSeen { get; set; }
        public bool IsTagValid { get; set; }
        public int Count { get; set; }

        public int ScannedAntenna { get; set; }     
    }
    [Serializable]
    public class ScannedLocation
    {
        /// <summary>
        /// Dictionary.Add throws on a key already present, while the indexer overwrites the
        /// existing entry.
        /// </summary>
        public Dictionary<String,ScannedTag> TagList { get; set; }
        public String LocationName { get; set; }
        public DateTime LastUpdate { get; set; }
        public List<int> AntennaID { get; set; }

        /// <summary>
        /// Both collections are created here, so a new location never exposes a null TagList or
        /// AntennaID.
        /// </summary>
        public ScannedLocation() { 
            
            this.TagList = new Dictionary<string, ScannedTag>();
            this.AntennaID = new List<int>();
        }
    }
    public class SensorData
    {
        public DateTime lastTriggered { get; set; }
        public String Location { get; set; }
        public int IO { get; set; }
        public bool ValidZone { get; set; }
    }
    public class LocationCounter {
        public String UserID { get; set; }
        public String LocationID { get; set; }
        public int Count { get; set; }
    }

    [Serializable]
    public class AccessLevel
    {
        public string LocationName { get; set; }
        /// <summary>
        /// Starts empty through the constructor, so a new AccessLevel lists no tag IDs until some
        /// are added.
        /// </summary>
        public List<int> TagIDs { get; set; }
        public int AntennaNo { get; set; }

        public AccessLevel() {
        
            this.TagIDs = new List<int>();
        }

    }

    /// <summary>
    /// The ID is 64-bit and LastDetected is kept as text rather than a DateTime, so any date
    /// formatting or parsing happens wherever this is filled or read.
    /// </summary>
    public class TagListModel
    {
        public Int64 ID { get; set; }

        public string Name { get; set; }

        public string EPC { get; set; }

        public int ScanCount { get; set; }

        public string LastDetected { get; set; }
      
    }

}
