/*
 * Thin wrapper that sends all sharing to Prime31's EtceteraAndroid native share intent.
 */
namespace Jalsaria.Utility.Social
{
    public class P31GlobalSharetor
    {
        public static void ShareImage(string pathToImage, string chooserText)
        {
            ShareOnlyImageAndroid(pathToImage, chooserText);
        }

        public static void ShareText(string text, string chooserText)
        {
            // Text-only share uses a fixed subject literal, and the image path defaults to null.
            ShareImageAndTextAndroid(text, "#TrippySelfie", chooserText);
        }

        public static void ShareImageAndText(string pathToImage, string text, string chooserText)
        {
            // The combined share also uses a fixed subject literal. Its argument order differs
            // from the public method, with the text first and the image path last.
            ShareImageAndTextAndroid(text, "some subject", chooserText, pathToImage);
        }

        private static void ShareOnlyImageAndroid(string pathToImage, string chooserText)
        {
            Prime31.EtceteraAndroid.shareImageWithNativeShareIntent(pathToImage, chooserText);
        }

        private static void ShareImageAndTextAndroid(string text, string subject, string chooserText, string pathToImage = null)
        {
            Prime31.EtceteraAndroid.shareWithNativeShareIntent(text, subject, chooserText, pathToImage);
        }
    }
}
