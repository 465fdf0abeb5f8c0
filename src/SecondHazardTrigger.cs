using UnityEngine;

public class SecondHazardTrigger : MonoBehaviour {
	public GameManager game;
	public Material mMaterial;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay(Collider col){
	
		if (col.gameObject.tag == "Player"){
			Handheld.Vibrate();	
			GetComponent<MeshRenderer>().material = mMaterial;	
			// Invoke finds failed by its name string, so renaming that method stops the level
			// failing.
			if (!IsInvoking ("failed"))
				Invoke ("failed", 1.0f);
		}
	}
	void failed (){
				game.levelFailed();
	}
}
