/*
 * A component that only carries quest data for other scripts to read.
 */
using UnityEngine;

public class Quest : MonoBehaviour
{
	public QuestDataItem data;
}
