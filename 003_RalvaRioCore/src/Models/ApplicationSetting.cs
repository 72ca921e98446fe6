/*
 * Holds one named setting value with its numeric id.
 */
namespace RalvaRio.Core.Models
{
    public class ApplicationSetting
    {
        public int id { get; set; }
        public string Value { get; set; }
        public string Name { get; set; }
    }
}
