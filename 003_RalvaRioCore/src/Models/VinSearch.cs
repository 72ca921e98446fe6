/*
 * Result of a VIN lookup: the VIN plus up to three records of where the vehicle shows up, in
 * inventory, as a trade-in or as sold. Each record carries the vehicle and owner ids along with
 * its own date and customer or deal details.
 */
using System;

namespace RalvaRio.Core.Models
{
  public class VinSearch
  {
    public VINSearchInventoryVehicle InventoryVehicle { get; set; }
    public VINSearchTradeInVehicle TradeInVehicle { get; set; }
    public VINSearchSoldVehicle SoldVehicle { get; set; }
    public string VIN { get; set; }
  }


  public class VINSearchInventoryVehicle
  {
    public int VehicleId { get; set; }
    public int VehicleOwnerId { get; set; }
    public string StockNumber { get; set; }
    public DateTime? Acquired { get; set; }
  }

  public class VINSearchTradeInVehicle
  {
    public int VehicleId { get; set; }
    public int VehicleOwnerId { get; set; }
    /// <summary>
    /// Person and deal ids are nullable for a trade-in, while the sold record declares both as
    /// plain ints.
    /// </summary>
    public int? PersonId { get; set; }
    public string CustomerName { get; set; }
    public DateTime? AppraisedDate { get; set; }
    public int? DealId { get; set; }
  }

  public class VINSearchSoldVehicle
  {
    public int VehicleId { get; set; }
    public int VehicleOwnerId { get; set; }
    public int PersonId { get; set; }
    public string CustomerName { get; set; }
    public DateTime? PurchaseDate { get; set; }
    public int DealId { get; set; }
  }
}
