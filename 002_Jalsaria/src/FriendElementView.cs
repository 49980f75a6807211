/*
 * One selectable friend row that shows a picture and name and reports each tick change as id and
 * state through OnToggle.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class FriendElementView : MonoBehaviour
{
    public RawImage Picture;
    public GameObject TickImage;
    public Text Name;

    public event Action<string, bool> OnToggle = delegate { };

    private bool _checked;

    private string id;

    /// <summary>
    /// Pooled rows are reset on despawn, including dropping every subscriber, so a reused row
    /// starts unticked and does not call earlier handlers.
    /// </summary>
    private void OnDespawn()
    {
        _checked = false;
        TickImage.SetActive(false);
        OnToggle = delegate { };
    }

    public void SetFriend(FbUser friend)
    {
        SetFriend(friend.Id, friend.ProfilePicture, friend.Name);
    }

    public void SetFriend(string id, Texture2D picture, string name)
    {
        Picture.texture = picture;
        Name.text = name;
        this.id = id;
    }

    public void ToggleTick()
    {
        ToggleTick(!_checked);
    }

    /// <summary>
    /// OnToggle fires even when the value does not change, so listeners must tolerate repeats.
    /// </summary>
    public void ToggleTick(bool tickValue)
    {
        _checked = tickValue;
        TickImage.SetActive(tickValue);
        OnToggle(id, tickValue);
    }

    public bool IsChecked()
    {
        return _checked;
    }
}
