/*
 * Models consignment notes, each with from, to, drop and current locations, a document number, a
 * type and a list of assignments, together with vehicle records and three Success and Message
 * response envelopes. The envelopes create their lists in their constructors, but
 * JsonConsignmentNote has no constructor, so its Assignments is null until set.
 */
using System;
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonConsignmentNote
    {
        public int CompanyId { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string DropLocation { get; set; }
        public string CurrentLocation { get; set; }
        public string DocNo { get; set; }
        /// <summary>
        /// Type holds the zero value of ConsignmentType when not set.
        /// </summary>
        public ConsignmentType Type { get; set; }
        public List<JsonAssignment> Assignments { get; set; }
    }
    public class JsonVehicle
    {
        public string RegNo { get; set; }
        public int CompanyId { get; set; }
        public string Description { get; set; }
    }
    /// <summary>
    /// Each assignment repeats the location fields and CompanyId of a note; nothing here keeps them
    /// equal to those of the note that holds it.
    /// </summary>
    public class JsonAssignment
    {
        public string SerialNo { get; set; }
        public string ConsignmentDocNo { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The status flags are independent bools defaulting to false, so no order between picking,
        /// completing and returning is enforced here.
        /// </summary>
        public bool IsConsign { get; set; }
        public bool IsCompleted { get; set; }
        public bool IsPicked { get; set; }
        public bool IsReturned { get; set; }
        public bool IsReturnPicked { get; set; }

        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string DropLocation { get; set; }
        public int CompanyId { get; set; }


    }
    public class JsonConsignmentListResponse
    {
        public JsonConsignmentListResponse() {
            this.Consignments = new List<JsonConsignmentNote>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonConsignmentNote> Consignments { get; set; }
    }
    public class JsonConsignmentDetailsResponse
    {
        public JsonConsignmentDetailsResponse() {
            this.Assignments = new List<JsonAssignment>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Vehicle and HasVehicle are set separately; HasVehicle is not computed from Vehicle.
        /// </summary>
        public string Vehicle { get; set; }
        public bool HasVehicle { get; set; }
        public List<JsonAssignment> Assignments { get; set; }
    }
    public class JsonVehicleListResponse
    {
        public JsonVehicleListResponse() {
            this.Vehicles = new List<JsonVehicle>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonVehicle> Vehicles { get; set; }
    }
}
