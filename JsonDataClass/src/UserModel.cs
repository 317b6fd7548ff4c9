/*
 * Holds user records with role flags, user-to-location mappings and reason codes, plus two Success
 * and Message envelopes whose constructors create their lists empty.
 */
using System;
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonUser
    {
        public JsonUser() { }
        public int CompanyId { get; set; }
        public string Username { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string EpcTag { get; set; }
        public string Location { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// IsWarehouseUser and IsTechnician are separate flags, so a user can hold both or neither.
        /// </summary>
        public bool IsWarehouseUser { get; set; }
        public bool IsTechnician { get; set; }
    }
    public class JsonUserLocationsListResp
    {
        public JsonUserLocationsListResp() {
            this.Maps = new List<JsonUserLocations>();
        }
        public List<JsonUserLocations> Maps { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Maps one user to one location per record, so a user with three locations appears as three
    /// entries in Maps.
    /// </summary>
    public class JsonUserLocations
    {
        public JsonUserLocations() { }
        public int CompanyId { get; set; }
        public string Username { get; set; }
        public string Location { get; set; }
    }
    public class JsonReasonListResp
    {
        public JsonReasonListResp() {
            this.ReasonLists = new List<JsonReason>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonReason> ReasonLists { get; set; }
    }
    public class JsonReason
    {
        public JsonReason() { }
        /// <summary>
        /// ReasonId is a numeric key and Code a text key; LastUpdated is non-nullable and reads
        /// DateTime.MinValue when unset.
        /// </summary>
        public int ReasonId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
