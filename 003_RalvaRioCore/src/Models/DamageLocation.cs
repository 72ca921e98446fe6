
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The angle a vehicle is shown from when damage is marked on it, numbered from 1.
    /// </summary>
    public enum DamageLocation
    {
        Front = 1,
        DriverSide = 2,
        Rear = 3,
        PassengerSide = 4,
        Interior = 5,
        Top = 6
    }
}
