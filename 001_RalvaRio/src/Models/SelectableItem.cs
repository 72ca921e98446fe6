using System.Windows.Input;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Controls.Models
{
    /// <summary>
    /// A choice in a check-box list: Key is shown, Value tells whether it is ticked, ExtraData
    /// carries what the choice stands for. Each change of Value runs SelectionChangedCommand with
    /// the item; the value given to the constructor runs nothing.
    /// </summary>
    public class SelectableItem : BaseBindableObject
    {
        private bool value;

        public string Key { get; set; }

        public object ExtraData { get; set; }

        public ICommand SelectionChangedCommand { get; set; }

        public bool Value
        {
            get => value;
            set
            {
                if (this.value == value)
                    return;

                this.value = value;
                RaisePropertyChanged(nameof(Value));

                if (SelectionChangedCommand != null && SelectionChangedCommand.CanExecute(this))
                    SelectionChangedCommand.Execute(this);
            }
        }

        public SelectableItem(string key, bool value, ICommand selectionChangedCommand)
            : this(key, value, null, selectionChangedCommand)
        {
        }

        public SelectableItem(string key, bool value, object extraData, ICommand selectionChangedCommand)
        {
            Key = key;
            this.value = value;
            ExtraData = extraData;
            SelectionChangedCommand = selectionChangedCommand;
        }
    }
}
