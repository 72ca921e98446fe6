namespace RalvaRio.Controls.Models
{
    /// <summary>
    /// One titled entry of an entry grid. Key carries what the row stands for, so the edited
    /// Value can be written back onto it.
    /// </summary>
    public class EntryWithLabelGridModel
    {
        public object Key { get; set; }

        public string Title { get; set; }

        public string Value { get; set; }
    }
}
