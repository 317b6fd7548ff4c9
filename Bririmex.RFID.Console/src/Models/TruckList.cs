/*
 * Maps fixed RFID tag EPCs to vehicle and bin records in one static table shared by the whole
 * process; the entries are set once by the static initializer.
 */
using System;
using System.Collections.Generic;
using Bririmex.RFID.Console.Forms;

namespace Bririmex.RFID.Console.Models
{
    public class TruckList
    {
        public TruckList()
        {
            
        }

        /// <summary>
        /// Each value list holds, in order, the identifier, the contractor and the kind, either Bin
        /// or Truck. Lookups need the exact EPC string, because the default string comparer is
        /// case-sensitive.
        /// </summary>
        public static Dictionary<string, List<string>> TruckEPC = new Dictionary<string, List<string>>()
            {
                //BIN1
                {"0289860000000000000044CD",new List<string>{ "Bin001","Contractor A","Bin" } },
                //BIN2
                {"028986000000000000004325",new List<string>{ "Bin002", "Contractor B" ,"Bin"} },
                //TRUCK1 1
                {"30313230DDD9014000000000",new List<string>{ "JPG1234", "Contractor A","Truck" } },
                //TRUCK1 2
                {"30313139DDD9014000000000",new List<string>{ "JKP4914", "Contractor A","Truck" } },

                //TRUCK2 1
                {"30313138DDD9014000000000",new List<string>{ "JDW2304", "Contractor B","Truck" } },
                //TRUCK2 2
                {"30313137DDD9014000000000",new List<string>{ "JJQ8191", "Contractor B","Truck" } },

                //TRUCK3 1
                {"30313136DDD9014000000000",new List<string>{ "JTQ4912", "Contractor C","Truck" } },
                //TRUCK3 2
                {"30313134DDD9014000000000",new List<string>{ "JRT6051", "Contractor C","Truck" } }
            };
    }
    
    
}
