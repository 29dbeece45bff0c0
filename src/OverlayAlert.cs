/*
 * Sets the texts of the TextMesh components on its children named Title and Content.
 */
using UnityEngine;

public class OverlayAlert : MonoBehaviour
{
	public void SetTitle(string title)
	{
		transform.Find("Title").GetComponent<TextMesh>().text = title;
	}

	public void SetContent(string content)
	{
		transform.Find("Content").GetComponent<TextMesh>().text = content;
	}
}
