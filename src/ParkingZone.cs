/*
 * While the truck manager is active, tracks the player car's distance and heading against this
 * zone, freezing the car and showing lodng once it is parked, and undoing both when a
 * Player-tagged collider leaves.
 */
using UnityEngine;

public class ParkingZone : MonoBehaviour
{
    public GameObject lodng;
    public float distance;
    public float angle;
    public GameObject player;
    void Start()
    {
    }
    void FixedUpdate()
    {
        if (TruckSwitchManager.truckManager.active == true)
        {
            if (!player)
            {
                player = FindObjectOfType<RCC_CarControllerV3>().gameObject;
            }
            distance = Vector3.Distance(player.transform.position, transform.position);
            angle = Vector3.Angle(player.transform.forward, transform.forward);
            Debug.Log("distance" + distance);
            Debug.Log("distance" + angle);
        }
    }
    void OnTriggerStay(Collider col)
    {
        
        // Uses values from the last FixedUpdate; an angle above 176 means the car faces almost
        // opposite the zone's forward.
        if (distance < 2 && angle > 176)
        {
            player.GetComponent<Rigidbody>().isKinematic = true;
            lodng.SetActive(true);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            player.GetComponent<Rigidbody>().isKinematic = false;
            lodng.SetActive(false);
        }
    }

}
