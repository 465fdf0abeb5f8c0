using UnityEngine;

public class PlayerPositionManager : MonoBehaviour
{
	public static int currentLevel;
}
