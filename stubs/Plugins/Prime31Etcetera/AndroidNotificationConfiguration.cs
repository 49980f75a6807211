// Stand-in for Prime31 Etcetera for Android (local notifications): the settings of one local notification.
namespace Prime31
{
	public class AndroidNotificationConfiguration
	{
		public long secondsFromNow;
		public string title;
		public string subtitle;
		public string tickerText;
		public string extraData;
		public string smallIcon;
		public string largeIcon;
		public int requestCode;
		public string groupKey;
		public int color;
		public bool isGroupSummary;
		public int cancelsNotificationId;
		public bool sound;
		public bool vibrate;
		public bool useExactTiming;

		public AndroidNotificationConfiguration(long secondsFromNow, string title, string subtitle, string tickerText)
		{
			this.secondsFromNow = secondsFromNow;
			this.title = title;
			this.subtitle = subtitle;
			this.tickerText = tickerText;
		}
	}
}
