/*
 * Carries one batch of serial entries together with context shared by all of them, such as
 * location codes, supplier, reason, user, vehicle and document number. The constructor creates
 * ItemSerialList, so entries can be added straight away.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JsonDataClass
{
    public class JsonItemSerialList
    {
        public JsonItemSerialList()
        {
            this.ItemSerialList = new List<JsonItemSerial>();
        }
        public bool IsMerge { get; set; }

        /// <summary>
        /// CaseId and ReasonId are nullable, so an omitted value stays null and is not confused
        /// with an id of 0.
        /// </summary>
        public int? CaseId { get; set; }
        public string LocationCode { get; set; }
        public string AisleCode { get; set; }
        public string AisleBinCode { get; set; }

        public string SupplierCode { get; set; }

        public string Reason { get; set; }

        public string Remarks { get; set; }

        public string Username { get; set; }

        public string Vehicle { get; set; }

        public string SwapVehicle { get; set; }

        public string DocNo { get; set; }

        public int? ReasonId { get; set; }

        public string SignatureBase64 { get; set; }

        public string MotherEpc { get; set; }
        public bool IsPacking { get; set; }

        public List<JsonItemSerial> ItemSerialList { get; set; }
    }
}
