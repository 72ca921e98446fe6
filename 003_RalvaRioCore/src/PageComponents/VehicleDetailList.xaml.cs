/*
 * Renders a list of key/value pairs as stacked rows inside TheList, each row a bold key label
 * beside a value label, followed by a thin grey separator line. The bindable ItemSource drives the
 * rows: setting it runs ItemSourcePropertyChanged, which copies the new list into Items and calls
 * RenderItems to rebuild every row from scratch. The constructor starts Items empty and renders
 * once, so TheList begins cleared. Editing Items in place changes nothing on screen until
 * RenderItems is called again.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
	public partial class VehicleDetailList : ContentView
	{
         /// <summary>
         /// Registered with the pair-list type and TwoWay binding; ItemSourcePropertyChanged is the
         /// change callback, and it is skipped when the same list instance is assigned again.
         /// </summary>
         public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource),typeof(List<KeyValuePair<string,string>>),typeof(VehicleDetailList),null,BindingMode.TwoWay,null,ItemSourcePropertyChanged);


        /// <summary>
        /// Typed object here, but the value must be a List&lt;KeyValuePair&lt;string,string&gt;&gt;
        /// or null for the cast in ItemSourcePropertyChanged to succeed.
        /// </summary>
        public object ItemSource
        {
            get
            {
                return GetValue(ItemSourceProperty);
            }
            set
            {
                SetValue(ItemSourceProperty, value);
            }
        }
        /// <summary>
        /// Rows drawn by RenderItems; null or empty leaves TheList cleared.
        /// </summary>
        public List<KeyValuePair<string,string>> Items;
		public VehicleDetailList ()
		{
			InitializeComponent ();
            Items = new List<KeyValuePair<string, string>>();
			RenderItems();

        }
        public void RenderItems()
        {
            // Clearing first makes each call replace the previous rows instead of appending to
            // them.
            TheList.Children.Clear();

            // Row height is 60 on phones and 40 on tablets under iOS or Android; any other
            // platform or idiom leaves it 0.
            double listHeight = 0;

            if(Items != null && Items.Any())
            {
                foreach (var item in Items)
                {

                    var itemHolder = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal
                    };

                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            if (Device.Idiom == TargetIdiom.Phone) 
                            {
                                listHeight = 60;
                            }

                            if (Device.Idiom == TargetIdiom.Tablet) 
                            {
                                listHeight = 40;
                            }
                            break;


                        case Device.Android:
                            if (Device.Idiom == TargetIdiom.Phone) 
                            {
                                listHeight = 60;
                            }

                            if (Device.Idiom == TargetIdiom.Tablet) 
                            {
                                listHeight = 40;
                            }
                            break;
                    }
                    itemHolder.HeightRequest = listHeight;


                    // The 8-unit top margin spaces each row from the separator above it.
                    itemHolder.Margin = new Thickness(0, 8, 0, 0);
                    itemHolder.AutomationId = "VehicleDetailContainer";

                    var itemLabel = new Label
                    {
                        Text = item.Key,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontFamily = "Roboto-Bold"
                    };
                    // Only iOS phones get a key font size of 14; elsewhere the Label default
                    // applies.
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            if (Device.Idiom == TargetIdiom.Phone)
                            {
                                itemLabel.FontSize = 14;
                            }

                            break;

                        case Device.Android:
                            break;
                    }
                    itemLabel.FontAttributes = FontAttributes.Bold;
                    itemLabel.Margin = new Thickness(13, 0, 0, 0);
                    // The key width is 150 on phone and tablet under both platforms, so values
                    // line up in one column; other platforms or idioms keep 0.
                    double itemLabelWidth = 0;
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            if (Device.Idiom == TargetIdiom.Tablet)
                            {
                                itemLabelWidth = 150;
                            }

                            if (Device.Idiom == TargetIdiom.Phone)
                            {
                                itemLabelWidth = 150;
                            }

                            break;

                        case Device.Android:
                            if (Device.Idiom == TargetIdiom.Tablet)
                            {
                                itemLabelWidth = 150;
                            }

                            if (Device.Idiom == TargetIdiom.Phone)
                            {
                                itemLabelWidth = 150;
                            }

                            break;
                    }
                    itemLabel.WidthRequest = itemLabelWidth;
                    itemLabel.AutomationId = "VehicleDetailKeyLabel";

                    var itemValueLabel = new Label
                    {
                        Text = item.Value,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        FontFamily = "Roboto-Light",
                        FontSize = 13
                    };

                    itemValueLabel.AutomationId = "VehicleDetailValueLabel";


                    // A 1-unit-high grey BoxView after each row acts as the divider, so n pairs
                    // give 2n children in TheList.
                    var border = new BoxView();
                    border.HeightRequest = 1;
                    border.BackgroundColor = Color.FromHex("#E6E6E6");

                    itemHolder.Children.Add(itemLabel);
                    itemHolder.Children.Add(itemValueLabel);

                    TheList.Children.Add(itemHolder);
                    TheList.Children.Add(border);
                }
            }
        }

		/// <summary>
		/// Casts the sender to this control and the new value to the pair list (null passes and
		/// clears the rows), stores it in Items and redraws.
		/// </summary>
		private static void ItemSourcePropertyChanged(BindableObject tabbedLayout,object oldValue,object newValue)
		{
            var list = (VehicleDetailList)tabbedLayout;

            var items = (List<KeyValuePair<string, string>>)newValue;

            list.Items = items;

            list.RenderItems();
		}
	}
}
