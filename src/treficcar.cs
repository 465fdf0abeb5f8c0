using UnityEngine;

public partial class treficcar : MonoBehaviour
{
	public float sped;
	public Vector3 whichposition;
	public bool iftire;
	// Use this for initialization
	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{
		if (!iftire)
		{
			transform.Translate(whichposition * sped);
		}
		else if (iftire)
		{
			transform.Rotate(whichposition * sped);
		}
	}
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Zeroing sped stops both moving and spinning; nothing here restores it.
			sped = 0;
		}
	}
}
