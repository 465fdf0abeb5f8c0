using UnityEngine;

public class HazardTrigger : MonoBehaviour {
	public GameManager2 game;
	public Material mMaterial;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Fires every physics step while the Player stays inside, queuing a delayed failed call unless
	/// one is already pending.
	/// </summary>
	void OnTriggerStay(Collider col){
	
		if (col.gameObject.tag == "Player"){
			Handheld.Vibrate();	
			GetComponent<MeshRenderer>().material = mMaterial;	
			if (!IsInvoking ("failed"))
				Invoke ("failed", 1.0f);
		}
	}
	void failed (){
				game.levelFailed();
	}
}
