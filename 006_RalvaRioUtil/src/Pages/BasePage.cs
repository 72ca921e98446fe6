/*
 * Builds each page as a two-row grid: row 0 holds a bold title label and row 1 holds the view set
 * as BaseContent. The page's PageTitle is bound to PageTitle on the binding context, and each new
 * value is copied into ContentPage.Title. The label binds to the page's own PageTitle. Size
 * allocations and the hardware back button are passed on to the binding context when it is a
 * BasePageModel.
 */
using FreshMvvm;
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Util.Pages
{
    /// <summary>
    /// A page of the app: its title on top and its body (BaseContent, what its XAML holds) below,
    /// in a row ContentRowHeight high. The title follows the page model's PageTitle; the page
    /// model learns the page's size and Android's back button.
    /// </summary>
    [ContentProperty(nameof(BaseContent))]
    public class BasePage : ContentPage
    {
        /// <summary>
        /// The callback copies every new value into Title, so the label and the platform title bar
        /// show the same text.
        /// </summary>
        public static readonly BindableProperty PageTitleProperty = BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(BasePage), null,
            propertyChanged: (bindable, oldValue, newValue) => ((BasePage)bindable).Title = (string)newValue);

        private readonly Grid layout;
        private readonly Label titleLabel;
        private View baseContent;

        public BasePage()
        {
            titleLabel = new Label { StyleId = "PageTitle", FontAttributes = FontAttributes.Bold };
            // The label's source is the page itself, not the binding context, so it follows
            // PageTitle even while no page model is set.
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(PageTitle), source: this));
            layout = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto } }
            };
            layout.Children.Add(titleLabel, 0, 0);
            Content = layout;
            // With no source given, this binding reads PageTitle from whatever BindingContext is
            // set later.
            SetBinding(PageTitleProperty, nameof(BasePageModel.PageTitle));
        }

        public string PageTitle
        {
            get => (string)GetValue(PageTitleProperty);
            set => SetValue(PageTitleProperty, value);
        }

        /// <summary>
        /// Both rows start as Auto. Setting this to, say, GridLength.Star lets the body take the
        /// rest of the page height.
        /// </summary>
        public GridLength ContentRowHeight
        {
            get => layout.RowDefinitions[1].Height;
            set => layout.RowDefinitions[1].Height = value;
        }

        public View BaseContent
        {
            get => baseContent;
            set
            {
                // The old view is removed first, so row 1 never holds more than one body view.
                // Setting null just empties the row.
                if (baseContent != null)
                    layout.Children.Remove(baseContent);
                baseContent = value;
                if (value != null)
                    layout.Children.Add(value, 0, 1);
            }
        }

        public FreshBasePageModel GetModel() => BindingContext as FreshBasePageModel;

        protected void SetBinding(BindableProperty targetProperty, string path) => SetBinding(targetProperty, new Binding(path));

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            (GetModel() as BasePageModel)?.LayoutChanged(width, height);
        }

        /// <summary>
        /// With a BasePageModel the model handles back, and returning true stops the platform's own
        /// back navigation. Otherwise the default runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (GetModel() is BasePageModel pageModel)
            {
                pageModel.BackButtonClicked();
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
