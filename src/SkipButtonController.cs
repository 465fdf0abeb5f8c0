/*
 * On start, hides the skip button and shows the camera object and scene canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkipButtonController : MonoBehaviour
{
	public GameObject skipButton;
	public GameObject rrccam;
	public GameObject sceneCanvas;

    /// <summary>
    /// All three fields must be assigned, or Start throws.
    /// </summary>
    void Start()
    {
		skipButton.SetActive(false);
		rrccam.SetActive(true);
		sceneCanvas.SetActive(true);
	}

    
    void Update()
    {
        
    }
}
