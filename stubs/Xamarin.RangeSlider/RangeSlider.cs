// Stand-in for Xamarin.RangeSlider: the Forms range slider (a lower and an upper value between a minimum and a
// maximum) and its Android renderer with the native control's active colour.
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.RangeSlider.Forms
{
	public class RangeSlider : View
	{
		public static readonly BindableProperty MinimumValueProperty = BindableProperty.Create(nameof(MinimumValue), typeof(float), typeof(RangeSlider), 0f);
		public static readonly BindableProperty MaximumValueProperty = BindableProperty.Create(nameof(MaximumValue), typeof(float), typeof(RangeSlider), 100f);
		public static readonly BindableProperty LowerValueProperty = BindableProperty.Create(nameof(LowerValue), typeof(float), typeof(RangeSlider), 0f, BindingMode.TwoWay);
		public static readonly BindableProperty UpperValueProperty = BindableProperty.Create(nameof(UpperValue), typeof(float), typeof(RangeSlider), 100f, BindingMode.TwoWay);

		public float MinimumValue { get => (float)GetValue(MinimumValueProperty); set => SetValue(MinimumValueProperty, value); }
		public float MaximumValue { get => (float)GetValue(MaximumValueProperty); set => SetValue(MaximumValueProperty, value); }
		public float LowerValue { get => (float)GetValue(LowerValueProperty); set => SetValue(LowerValueProperty, value); }
		public float UpperValue { get => (float)GetValue(UpperValueProperty); set => SetValue(UpperValueProperty, value); }
	}

	public class RangeSliderRenderer : ViewRenderer<RangeSlider, RangeSliderControl>
	{
		public RangeSliderRenderer() : base(Xamarin.Forms.Forms.Context) { }

		/// <summary>
		/// The native control gets none of the element's values and reports no drags back, unlike
		/// the library's renderer, which keeps the slider and the element in step.
		/// </summary>
		protected override RangeSliderControl CreateNativeControl() => new RangeSliderControl(Context);
	}

	public class RangeSliderControl : Android.Views.View
	{
		public RangeSliderControl(Context context) : base(context) { }

		public Android.Graphics.Color ActiveColor { get; set; }
	}
}
