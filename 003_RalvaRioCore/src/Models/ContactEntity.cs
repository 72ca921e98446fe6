/*
 * Bindable contact record that carries only two nullable identifiers, each marked for JSON.
 */
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    public class ContactEntity : BaseBindableObject
    {
        [JsonProperty]
        public int? id { get; set; }
        [JsonProperty]
        public int? PersonId { get; set; }
    }
}
