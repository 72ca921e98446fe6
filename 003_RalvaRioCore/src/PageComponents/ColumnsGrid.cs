using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// A grid that places its children row by row in Columns columns; VehicleHeroHeader gives it
    /// one column on phones and two elsewhere.
    /// </summary>
    public class ColumnsGrid : Grid
    {
        private int columns = 1;

        public int Columns
        {
            get => columns;
            set
            {
                columns = value;
                Arrange();
            }
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            Arrange();
        }

        private void Arrange()
        {
            for (var index = 0; index < Children.Count; index++)
            {
                SetColumn(Children[index], index % columns);
                SetRow(Children[index], index / columns);
            }
        }
    }
}
