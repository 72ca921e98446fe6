/*
 * Picks a URL suffix from Method. Only UpdateVehicle adds "/UpdateVehicle"; Get, which is the
 * default, and CreateUpdate both return an empty string.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{ 
    public class BrochureQuery : IQuery
    {
        public enum Methods
        {
            Get,
            CreateUpdate,
            UpdateVehicle,
        }
        public Methods Method { get; set; } = Methods.Get;
        public string BuildUrl()
        {
            string url = string.Empty;

            if (Method == Methods.UpdateVehicle)
                url = "/UpdateVehicle";

            return url;
        }
    }
}
