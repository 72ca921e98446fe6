/*
 * Shows that OnTextChanged hands a handler the control, its inner Entry and the change, and that
 * text the handler rewrites on the Entry is what both the Entry and the control's Text end up
 * holding.
 */
using RalvaRio.Controls;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class EntryWithLabelTests
    {
        public EntryWithLabelTests() => FormsPlatform.Init();

        [Fact]
        public void TypingRaisesOnTextChangedWithTheControlAndItsEntryAndARewriteIsKept()
        {
            var control = new EntryWithLabel { Title = "Zip" };
            control.OnTextChanged += (sender, entry, e) =>
            {
                if (sender.Title == "Zip" && e.NewTextValue == "12a")
                    entry.Text = "12";
            };

            control.Entry.Text = "12a";

            Assert.Equal("12", control.Text);
            Assert.Equal("12", control.Entry.Text);
        }
    }
}
