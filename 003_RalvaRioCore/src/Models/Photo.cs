/*
 * Holds an image URL and initials, and reads the URL back only while it is flagged valid.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
	public class Photo
	{
		public string ImageUrl
		{
			get
			{
				if (ImageUrlValid)
				{
					return imageUrl;
				}

				// An invalid URL reads as empty, but the stored value is kept.
				return "";
			}
			set
			{
				imageUrl = value;
			}
		}
		public string Initials { get; set; }

		public bool ImageUrlValid { get; set; }

		string imageUrl;
	}
}
