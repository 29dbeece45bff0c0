/*
 * On start, puts today's day of month into the attached Text, with an ordinal suffix if enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class DateProvider : MonoBehaviour
{
	private Text _textRef;

	public bool useOrdinal = true;

	public string textToReplace = string.Empty;

	private void Start()
	{
		_textRef = GetComponent<Text>();

		int today = System.DateTime.Today.Day;

		string suffix = useOrdinal ? StringUtils.GetOrdinal(today) : string.Empty;

		// Replaces every occurrence of the placeholder; for example, day 3 becomes "3" followed by
		// the suffix.
		_textRef.text = _textRef.text.Replace(textToReplace, today + suffix);
	}
}
