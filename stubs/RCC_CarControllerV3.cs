// Stand-in for the car-controller asset's vehicle script, which ParkingZone looks for; driving is the host's part.
public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour { }
