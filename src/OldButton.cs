using UnityEngine;

/// <summary>
/// Base of the game's buttons: the engine clicks it as it clicks a sprite with a collider, and the
/// click runs OnClick.
/// </summary>
public class OldButton : MonoBehaviour {
    public delegate void ButtonEvent();

    /// <summary>
    /// callback on the click's action being over
    /// </summary>
    public event ButtonEvent onClickActionDone;

    public string trackingId;

    public virtual void Start() {
    }

    private void OnMouseUpAsButton() {
        OnClick();
    }

    protected virtual void OnClick() {
        ClickActionDone();
    }

    protected void ClickActionDone() {
        if (onClickActionDone != null) {
            onClickActionDone();
        }
    }
}
