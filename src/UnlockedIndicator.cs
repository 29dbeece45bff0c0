using UnityEngine;

/// <summary>
/// Shows either the unlocked-costume count or a free banner; whichever child is not used is
/// destroyed so only one remains.
/// </summary>
public class UnlockedIndicator : MonoBehaviour
{
	// Use this for initialization
	public void Start()
	{
		// A hack because being placed in the start scene doesn't work (object not initialized)
		if (ManagerInstance<StaticsManager>.script == null)
		{ return; }

		// Both branches position against the main camera, so the camera must exist when Start
		// runs.
		if (ManagerInstance<SettingsManager>.script.settings.allCostumesAvailable)
		{
			Destroy(transform.Find("Text").gameObject);
			var offset = new Vector2(Camera.main.transform.position.x - ManagerInstance<StaticsManager>.script.halfScreenW + 4.5f, -ManagerInstance<StaticsManager>.script.halfScreenH + 2.05f); // The magic numbers are the size of the background sprite over 2.
			transform.position = offset;

		}
		else
		{
			Destroy(transform.Find("FreeBanner").gameObject);
			var totalItemsCount = ManagerInstance<GiftManager>.script.GetTotalAmountOfItems();
			// Unlocked count is total minus still-available items, e.g. 20 total with 5 available
			// gives "15/20" plus the translated label.
			var unlockedItemsText = (totalItemsCount - ManagerInstance<GiftManager>.script.GetAvailableItems()) + "/" + totalItemsCount + " " + I2.Loc.LocalizationManager.GetTermTranslation("General/Unlocked");
			transform.Find("Text").GetComponent<TextMesh>().text = unlockedItemsText;
			// Centred horizontally on the camera, lifted from the bottom screen edge.
			var offset = new Vector2(Camera.main.transform.position.x, -ManagerInstance<StaticsManager>.script.halfScreenH + 1.55f); // The magic numbers are the size of the background sprite over 2.
			transform.position = offset;
		}
	}
}
