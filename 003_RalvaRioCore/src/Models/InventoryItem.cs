/*
 * Represents one typed value attached to an inventory record, with its entry time and optional
 * entering user; the value is held as a string whatever its type.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class InventoryItem
    {
        public int id { get; set; }
        public int InventoryId { get; set; }
        public int InventoryItemTypeId { get; set; }
        public string Value { get; set; }
        public DateTime EntryDate { get; set; }
        public int? EnteredByUserId { get; set; }
        public string InventoryItemType { get; set; } = "";

        /// <summary>
        /// Members are numbered from 1 in declaration order, so WindowStickerUrl is 1 and
        /// APlanPrice is 2; inserting a member mid-list renumbers every later one.
        /// </summary>
        public enum ItemTypes
        {
            WindowStickerUrl = 1,
            APlanPrice,
            XPlanPrice,
            PEPCode,
            Rebate1,
            MScanVehicleId,
            MScanOptionCode,
            ImportedImagesTimestamp,
            IsEZTransfer,
            VehHoldExpiration,
            OffRoadVehicle,
            ChromeID,
            EcomPhoneDeskingPrice,
            EcomEmailPrice,
            CostcoEmailPrice,
            CostcoDeskingPrice,
            Warranty,
            UniqueID,
            MSRPEmailPrice,
            DealerPACode
        }
    }
}
