/*
 * Response envelope for a list of case records, each with ids, location, text, status and creator
 * and resolver details; the constructor creates SupportList empty.
 */
using System;
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonDeliveryRequestList
    {
        public JsonDeliveryRequestList() {
            this.SupportList = new List<JsonDeliveryRequest>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonDeliveryRequest> SupportList { get; set; }
    }
    public class JsonDeliveryRequest
    {
        public JsonDeliveryRequest() { }
        public int CaseId { get; set; }
        public string CaseType { get; set; }
        public int CompanyId { get; set; }
        public int LocationId { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// ResolvedDate and ResolvedBy are nullable, so an unset value is null, unlike CreateDate,
        /// which reads as DateTime.MinValue when unset, and CreatedBy, which reads as 0.
        /// </summary>
        public DateTime? ResolvedDate { get; set; }
        public int Status { get; set; }
        public int CreatedBy { get; set; }
        public int? ResolvedBy { get; set; }
        public string IssuedBy { get; set; }
    }
}
