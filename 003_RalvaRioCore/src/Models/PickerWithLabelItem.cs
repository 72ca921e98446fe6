
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An item of a picker: the text shown and the key it stands for.
    /// </summary>
    public class PickerWithLabelItem
    {
        public string Key { get; set; }
        public string KeyId { get; set; }
        public string DisplayText { get; set; }
    }
}
