/*
 * Builds a selfie image from static state. ShootSelfie requests a webcam frame scaled to the
 * background, and OnRequestCompleted overlays it onto the background texture. OnTextureOverlayed
 * then overlays each drawable element in list order, re-entering itself through the overlay
 * callback. OnTexturePerformed finally turns the result into a Texture2D for the caller. The
 * static fields hold one shot at a time, and a new ShootSelfie overwrites them. ForceStop sets
 * shouldStop, which each step checks before going on, and stops the webcam request.
 */
using UnityEngine;

public class SelfieDrawer : TextureBase
{
    private static System.Action<Texture2D> onShootCompleted;
    private static SelfieTextureObject selfieObject;
    private static WebCamToRawImage webCamToRawImage;
    private static int overlayedTappiCounter;
    private static bool shouldStop;

    public static void ShootSelfie(SelfieTextureObject selfie, WebCamToRawImage WebCamToRawImage, System.Action<Texture2D> OnShootCompleted)
    {
        // Reset for each shot; the counter indexes the next drawable element to draw.
        overlayedTappiCounter = 0;
        shouldStop = false;
        webCamToRawImage = WebCamToRawImage;
        onShootCompleted = OnShootCompleted;
        selfieObject = selfie;

        float webcamImageWidth = webCamToRawImage.GetComponent<RectTransform>().sizeDelta.x;
        float webcamImageHeight = webCamToRawImage.GetComponent<RectTransform>().sizeDelta.y;
        // When the feed is turned by 90 or 270 degrees, its on-screen width and height swap.
        if (webCamToRawImage.IsRotatedBy90Degrees())
        {
            float tmp = webcamImageWidth;
            webcamImageWidth = webcamImageHeight;
            webcamImageHeight = tmp;
        }
        // Webcam height as a fraction of background height in scene units, converted to background
        // pixels. For example, a webcam 800 tall on a background 1600 tall with a 2048-px-high
        // texture gives 0.5 × 2048 = 1024 px.
        float webcamWidthHeightRatio = webcamImageHeight / selfie.backgroundImage.GoSize.y;
        float webcamWidthInBg = webcamWidthHeightRatio * selfie.backgroundImage.Texture.Size.Height;

        if (!shouldStop)
        {
            webCamToRawImage.RequestWebCamTexture2D(webcamWidthInBg, OnRequestCompleted);
        }

    }

    private static void OnRequestCompleted(TextureObject webcamTexture)
    {
            // Add padding for canvas
            float widthScale2 = (selfieObject.backgroundImage.GoSize.x / 2 + webCamToRawImage.transform.localPosition.x) / selfieObject.backgroundImage.GoSize.x;
            float heightScale2 = (selfieObject.backgroundImage.GoSize.y / 2 + webCamToRawImage.transform.localPosition.y) / selfieObject.backgroundImage.GoSize.y;
            // The webcam's centred local position becomes a fraction measured from the
            // background's bottom-left, then background pixels. For example, a background 1000
            // wide with the webcam at x = 100 gives (500 + 100) / 1000 = 0.6, and 0.6 × 2048 px ≈
            // 1228 after the int cast.
            float widthPosition = widthScale2 * selfieObject.backgroundImage.Texture.Size.Width;
            float heightPosition = heightScale2 * selfieObject.backgroundImage.Texture.Size.Height;

            // Draw background and webcam
            if (onShootCompleted != null && !shouldStop)
            {
                // The result comes back into OnTextureOverlayed, which starts the chain of
                // drawable elements.
                TextureOverlayer.OverlayTextureFlat(selfieObject.backgroundImage.Texture, webcamTexture, (int)widthPosition, (int)heightPosition, TextureOverlayer.ALPHA.ENABLED_TO_SFONDO, OnTextureOverlayed);
            }
    }

    private static void OnTextureOverlayed(TextureObject overlayedTexture)
    {
        if (shouldStop) return;

        if (overlayedTappiCounter < selfieObject.DrawableImages.Count)
        {
            SelfieTextureObject.DrawableElement drawableObject = selfieObject.DrawableImages[overlayedTappiCounter];
            // Here widthScale comes from y and heightScale from x, and they are used crossed
            // below. So widthPosition still comes from x and heightPosition from y, using the same
            // centred-to-pixel mapping as the webcam.
            float widthScale = (selfieObject.backgroundImage.GoSize.y / 2 + drawableObject.GoPosition.y) / selfieObject.backgroundImage.GoSize.y;
            float heightScale = (selfieObject.backgroundImage.GoSize.x / 2 + drawableObject.GoPosition.x) / selfieObject.backgroundImage.GoSize.x;
            float widthPosition = heightScale * selfieObject.backgroundImage.Texture.Size.Width;
            float heightPosition = widthScale * selfieObject.backgroundImage.Texture.Size.Height;
            // Advanced before the overlay call whose callback leads back into this method for the
            // next element.
            overlayedTappiCounter++;
            
            // Elements with IsAlphaEnabled use ENABLED_TO_OVERLAY; the others use the same mode as
            // the webcam pass.
            TextureOverlayer.ALPHA overlayMode = drawableObject.IsAlphaEnabled ? TextureOverlayer.ALPHA.ENABLED_TO_OVERLAY : TextureOverlayer.ALPHA.ENABLED_TO_SFONDO;
            TextureOverlayer.OverlayTextureFlat(selfieObject.backgroundImage.Texture, drawableObject.Texture, (int)widthPosition, (int)heightPosition, overlayMode, OnTextureOverlayed);
        }
        else
        {
            // Once every element is drawn, the last overlay result is the output; with an empty
            // list, that is the webcam-on-background result.
            OnTexturePerformed(overlayedTexture);
        }
    }

    private static void OnTexturePerformed(TextureObject resultTextureObject)
    {
        // Converted to an RGB24 Texture2D and handed to the caller's callback.
        if (!shouldStop)
            TextureBase.DrawTexture(resultTextureObject, onShootCompleted, TextureFormat.RGB24);
    }

    public static void ForceStop()
    {
        // Needs an earlier ShootSelfie, which stores webCamToRawImage.
        shouldStop = true;
        webCamToRawImage.StopWebcamRequest();
    }
}
