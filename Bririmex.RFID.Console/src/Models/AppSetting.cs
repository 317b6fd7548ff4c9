/*
 * Serializable settings holder with one value, ClearInterval, and a parameterless constructor.
 */
using System;
using System.Xml.Serialization;

namespace Bririmex.RFID.Console.Models
{
    [Serializable]
    public class AppSetting
    {
        public int ClearInterval {get;set;}

        public AppSetting() { }
        
    }
}
