// Stand-in for Prime31 Etcetera for Android (local notifications, share intent): no device; scheduled
// notifications and shared items are recorded here.
using System.Collections.Generic;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		/// <summary>One share-intent request: text, subject, chooser title and image path (null when absent).</summary>
		public class SharedItem
		{
			public string text;
			public string subject;
			public string chooserText;
			public string imagePath;
		}

		/// <summary>Notifications scheduled and not cancelled, by the id scheduleNotification returned.</summary>
		public static readonly Dictionary<int, AndroidNotificationConfiguration> scheduledNotifications = new Dictionary<int, AndroidNotificationConfiguration>();
		public static readonly List<SharedItem> sharedItems = new List<SharedItem>();
		private static int lastNotificationId;

		public static int scheduleNotification(AndroidNotificationConfiguration config)
		{
			if (config.cancelsNotificationId != -1)
				scheduledNotifications.Remove(config.cancelsNotificationId);
			int id = ++lastNotificationId;
			scheduledNotifications[id] = config;
			return id;
		}

		public static void cancelNotification(int notificationId)
		{
			scheduledNotifications.Remove(notificationId);
		}

		public static void cancelAllNotifications()
		{
			scheduledNotifications.Clear();
		}

		public static void shareImageWithNativeShareIntent(string pathToImage, string chooserText)
		{
			sharedItems.Add(new SharedItem { chooserText = chooserText, imagePath = pathToImage });
		}

		public static void shareWithNativeShareIntent(string text, string subject, string chooserText, string pathToImage)
		{
			sharedItems.Add(new SharedItem { text = text, subject = subject, chooserText = chooserText, imagePath = pathToImage });
		}
	}
}
