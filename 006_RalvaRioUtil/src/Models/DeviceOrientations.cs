/*
 * Orientations a device can report or be set to; Potrait aliases Portrait.
 */
namespace RalvaRio.Util.Models
{
    public enum DeviceOrientations
    {
        Undefined,
        Landscape,
        Portrait,
        Potrait = Portrait,
        FullSensor
    }
}
