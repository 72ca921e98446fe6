/*
 * Gives an Entry a Disabled visual state that sets its text color, on iOS only.
 */
using Xamarin.Forms;

namespace RalvaRio.Util.Extensions
{
    public static class EntryExtensions
    {
        public static void VisualStateDisabled(this Entry entry, Color? color = default(Color?))
        {
            // On every other platform the call does nothing.
            if (Device.RuntimePlatform != Device.iOS) return;

            // With no color given, disabled text defaults to gray.
            if (color == null) color = Color.Gray;

            var visualGroup = new VisualStateGroup
            {
                Name = "CommonStates"
            };

            var visualState = new VisualState
            {
                Name = "Disabled"
            };

            visualState.Setters.Add(new Setter
            {
                Property = Entry.TextColorProperty,
                Value = color
            });

            visualGroup.States.Add(visualState);

            // Each call appends another CommonStates group to the entry's list.
            VisualStateManager.GetVisualStateGroups(entry).Add(visualGroup);
        }
    }
}
