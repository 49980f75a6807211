using Prime31;

/// <summary>
/// Settings passed through to AndroidNotificationConfiguration.
/// </summary>
public class NotificationConfig
{
    public string title = string.Empty;
    public string subtitle = string.Empty;
    /// <summary>
    /// tickerText goes into the constructor. Every other field except soundPath and
    /// apllicationIconBadgeNumber is copied by initializer.
    /// </summary>
    public string tickerText = string.Empty;
    public string extraData = string.Empty;

    public string smallIcon = string.Empty;

    public string largeIcon = string.Empty;

    public string soundPath = string.Empty;

    /// <summary>
    /// A value of -1 means no explicit value set.
    /// </summary>
    public int requestCode = -1;

    public string groupKey = string.Empty;

    public int color = -1;

    /// <summary>
    /// sets the seconds from now that the notification should be posted
    /// </summary>
    public long secondsFromNow;

    /// <summary>
    /// sets if this is a group summary
    /// </summary>
    public bool isGroupSummary = false;

    /// <summary>
    /// sets if the existing notification should be cancelled before presenting this one
    /// </summary>
    public int cancelsNotificationId = -1;

    public bool sound = true;
    public bool vibrate = true;
    public bool useExactTiming = false;

    public int apllicationIconBadgeNumber = 1;

    public NotificationConfig() { }

    public NotificationConfig(long secondsFromNow, string title, string subtitle)
    {
        this.secondsFromNow = secondsFromNow;

        this.title = title;
        this.subtitle = subtitle;
    }

    /// <summary>
    /// Fields not listed here never reach Android, namely soundPath and apllicationIconBadgeNumber.
    /// </summary>
    public static explicit operator AndroidNotificationConfiguration(NotificationConfig conf)
    {
        return new AndroidNotificationConfiguration(conf.secondsFromNow, conf.title, conf.subtitle, conf.tickerText)
        {
            extraData = conf.extraData,
            smallIcon = conf.smallIcon,
            largeIcon = conf.largeIcon,
            requestCode = conf.requestCode,
            groupKey = conf.groupKey,
            color = conf.color,
            isGroupSummary = conf.isGroupSummary,
            cancelsNotificationId = conf.cancelsNotificationId,
            sound = conf.sound,
            vibrate = conf.vibrate,
            useExactTiming = conf.useExactTiming
        };
    }
}
