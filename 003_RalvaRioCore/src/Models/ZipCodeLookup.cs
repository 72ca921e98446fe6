/*
 * City, state and county holder; ToString gives "Ames, IA Story", with the county after the state.
 */
namespace RalvaRio.Core.Models
{
    public class ZipCodeLookup
    {
      public string City { get; set; }
      public string County { get; set; }
      public string State { get; set; }

      public override string ToString()
      {
          return City + ", " + State + " " + County;
      }
    }
}
