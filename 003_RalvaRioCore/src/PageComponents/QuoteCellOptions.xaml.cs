/*
 * Content view whose layout and bindings come only from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
	public partial class QuoteCellOptions : ContentView
	{
		public QuoteCellOptions ()
		{
			InitializeComponent ();
		}
	}
}
