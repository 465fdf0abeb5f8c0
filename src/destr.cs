using UnityEngine;

public class destr: MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged exactly treficcar are destroyed; other entering colliders stay.
        if(other.gameObject.tag == "treficcar"){
            Destroy(other.gameObject);
        }
    }
}
