/*
 * Shows or hides this object's MeshRenderer, which starts hidden; Show needs Start to have cached
 * the renderer first.
 */
using UnityEngine;

public class VideoNotificationIcon : MonoBehaviour
{
    private MeshRenderer meshRenderer;

	void Start()
	{
        meshRenderer = GetComponent<MeshRenderer>();
		meshRenderer.enabled = false;
	}

    public void Show()
    {
        meshRenderer.enabled = true;
    }

    public void Hide()
    {
        meshRenderer.enabled = false;
    }
}
