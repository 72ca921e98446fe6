/*
 * Plain settings for a slider prompt: range, step sizes, labels and style text. Prompt.Slider
 * returns the first control value's instance or a 0 to 100 default.
 */
namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class SliderControl
    {
        public int Min { get; set; }
        public int Max { get; set; }
        public int SavedValueOffset { get; set; }
        public int Step { get; set; }
        public int TickStep { get; set; }
        public string LeftLabel { get; set; }
        public string RightLabel { get; set; }
        public string BackgroundCss { get; set; }
        public string SelectionCss { get; set; }
    }
}
