/*
 * Defines one broad submission record whose members cover location and bin codes, pallet ids, a
 * document, a reason, flags for several job steps, and nested detail records for packing,
 * disposal, driver, issuance and shipment pallets. Value-type members default to zero or false
 * when not set, while strings and nested records stay null. Only the two lists Items and
 * ShipmentItem are created by the constructor.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JsonDataClass
{
    public class JsonMobileSubmission
    {
        /// <summary>
        /// Items and ShipmentItem start empty, but shipmentpltdtl, item and the nested detail
        /// objects are left null, so code reading them has to check for null first.
        /// </summary>
        public JsonMobileSubmission()
        {
            this.Items = new List<JsonMobileOrderDetails>();
            this.ShipmentItem = new List<JsonShipmentOrderDetailModel>();
        }
        public int? CaseId { get; set; }
        public string LocationCode { get; set; }
        public string AisleCode { get; set; }
        public string AisleBinCode { get; set; }

        public string StorageZone { get; set; }
        public string StorageBin { get; set; }

        /// <summary>
        /// NewPalletId, PalletId and OldPalletId are three separate strings; nothing here relates
        /// one to another.
        /// </summary>
        public string NewPalletId { get; set; }
        public string PalletId { get; set; }
        public string OldPalletId { get; set; }

        public string SupplierCode { get; set; }

        public string Reason { get; set; }

        public string Remarks { get; set; }

        public string Username { get; set; }

        public string Vehicle { get; set; }

        public string SwapVehicle { get; set; }

        public string DocNo { get; set; }
        /// <summary>
        /// DetailId, like CaseId and ReasonId, is nullable so that an absent value differs from 0.
        /// </summary>
        public int? DetailId { get; set; }


        public int? ReasonId { get; set; }
        public string SignatureBase64 { get; set; }
        public JsonMobilePackDetail packDetail { get; set; }
        public JsonMobileDisposalDetail disposalDetail { get; set; }
        /// <summary>
        /// item holds a single detail and Items a list of them; neither is filled from the other.
        /// </summary>
        public JsonMobileOrderDetails item { get; set; }
        public List<JsonMobileOrderDetails> Items { get; set; }

        public string ShipmentPalletNo { get; set; }

        /// <summary>
        /// These flags are independent bools defaulting to false, so any combination, such as
        /// CompleteJob together with CancelShipment, can be set.
        /// </summary>
        public bool CombinePallet { get; set; }
        public bool PalletSealed { get; set; }
        public bool CompleteJob { get; set; }
        public bool BreakSubItem { get; set; }
        public bool Verify { get; set; }
        /// <summary>
        /// PalletWeight and PalletVolume are non-nullable and read as 0 when unset, whereas
        /// JsonMobilePackDetail.Volume is nullable and stays null.
        /// </summary>
        public decimal PalletWeight { get; set; }
        public decimal PalletVolume { get; set; }
        public string PalletType { get; set; }
        public string JobType { get; set; }
        public JsonMobileDriverDetails driverDetails { get; set; }
        public JsonMobileIssuanceDetails issuanceDetails { get; set; }
        public List<JsonShipmentOrderDetailModel> ShipmentItem { get; set; }
        public bool CancelShipment { get; set; }
        public string DisposalBase64 { get; set; }
        public List<JsonShipmentPalletDetail> shipmentpltdtl { get; set; }
    }
    public class JsonMobileOrderDetails
    {
    }
    public class JsonShipmentOrderDetailModel
    {
    }
    public class JsonMobileDriverDetails
    {

        public string Name { get; set; }
        public string Id { get; set; }
        public string PhoneNo { get; set; }
        public string VehicleNo { get; set; }
        public string DeliveryAddress { get; set; }
        public string Destination { get; set; }
    }
    public class JsonMobileIssuanceDetails
    {
        public string VehicleNo { get; set; }
        public string ContainerNo { get; set; }
        public string State { get; set; }
        public string SealNo { get; set; }
    }
    public class JsonMobilePackDetail
    {
        public string Size { get; set; }
        public decimal Weight { get; set; }
        public string Type { get; set; }
        public decimal? Volume { get; set; }
        public bool IsOriginal { get; set; }
    }
    public class JsonMobileDisposalDetail
    {
        public string Account { get; set; }
        public string Reason { get; set; }
        public string Center { get; set; }
    }
    public class JsonShipmentPalletDetail
    {
        public string SerialNo { get; set; }
        public string MMNo { get; set; }
        public string Description { get; set; }
        public int Qty { get; set; }
        public decimal Weight { get; set; }
        public string OriginalPacking { get; set; }
        public string PalletType { get; set; }
        /// <summary>
        /// Length, Width and Height are strings, so computing a volume from them needs parsing, for
        /// example decimal.Parse("1.2") to get 1.2.
        /// </summary>
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public int ShipmentID { get; set; }
    }
}
