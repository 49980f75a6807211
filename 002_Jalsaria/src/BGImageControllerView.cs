/*
 * Canvas that holds level background prefabs. On Awake it binds the canvas to the helper's camera
 * and scales itself from the canvas height. After that, each SetBackGround call loads another
 * prefab and parents it under this transform.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.mediation.impl;

public class BGImageControllerView : View
{
    private Canvas myCanvas;
    private CameraHelper cameraHelper;
    private float muhMagicNumbah = 160f;

    public void Init()
    {}

    protected override void Awake()
    {
        myCanvas = GetComponent<Canvas>();
        myCanvas.worldCamera = CameraHelper.getCamera();
        setThisTransformScale();
    }

    public void SetBackGround(BGImage bgImage)
    {
        string resPath = BGImageResNameBijector.GetResourcePath(bgImage);
        GameObject bgImagePrefab = Resources.Load<GameObject>(resPath);
        GameObject instanceOfBGImage = GameObject.Instantiate(bgImagePrefab);
        instanceOfBGImage.transform.SetParent(this.transform);
        instanceOfBGImage.transform.localScale = Vector2.one;
        instanceOfBGImage.transform.localPosition = Vector3.zero;

    }
    private void setThisTransformScale()
    {
        // Uniform scale is the canvas height divided by 160, so a height of 320 gives a scale of 2
        // on x and y.
        float scale = CameraHelper.getCurrentCanvasSize().y / muhMagicNumbah;
        this.transform.localScale = new Vector2(scale, scale);
    }
}
