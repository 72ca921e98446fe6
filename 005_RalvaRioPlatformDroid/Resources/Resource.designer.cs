#pragma warning disable 1591

namespace RalvaRio.Platform.Droid
{
	/// <summary>
	/// The ids of the library's Android resources (Resources/), as the Android build generates them.
	/// </summary>
	public partial class Resource
	{
		public partial class Drawable
		{
			// aapt resource value: 0x7f080001
			public const int microphone = 2131230721;

			// aapt resource value: 0x7f080002
			public const int microphone_active = 2131230722;
		}

		public partial class Id
		{
			// aapt resource value: 0x7f0a0001
			public const int record_button = 2131361793;

			// aapt resource value: 0x7f0a0002
			public const int record_label = 2131361794;

			// aapt resource value: 0x7f0a0003
			public const int timeLine = 2131361795;

			// aapt resource value: 0x7f0a0004
			public const int videoView = 2131361796;
		}

		public partial class Layout
		{
			// aapt resource value: 0x7f0c0001
			public const int PreviewVideoLayout = 2131492865;

			// aapt resource value: 0x7f0c0002
			public const int RecordAudioLayout = 2131492866;

			// aapt resource value: 0x7f0c0003
			public const int Tabbar = 2131492867;

			// aapt resource value: 0x7f0c0004
			public const int Toolbar = 2131492868;

			// aapt resource value: 0x7f0c0005
			public const int TrimVideoLayout = 2131492869;
		}

		public partial class String
		{
			// aapt resource value: 0x7f120001
			public const int default_notification_channel_id = 2131886081;
		}
	}
}
#pragma warning restore 1591
