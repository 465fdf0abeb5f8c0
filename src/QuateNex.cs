using UnityEngine;

public class QuateNex : MonoBehaviour
{
	public string[] levelObjectives;
}
