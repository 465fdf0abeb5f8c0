using UnityEngine;

public class TruckSwitchManager : MonoBehaviour
{
	public static TruckSwitchManager truckManager;
	public bool active;

	void Awake()
	{
		truckManager = this;
	}
}
