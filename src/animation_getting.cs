/*
 * Toggles which of two camera objects is active, and keeps the canvas shown and the skip button
 * hidden in both states.
 */
using UnityEngine;

public class animation_getting : MonoBehaviour {
    public GameObject MainCamera;
    public GameObject SecondCamera;
    public GameObject canvass;
    public GameObject skip_button;
    /// <summary>
    /// Calls call1 at startup so the main camera is the active one.
    /// </summary>
    void Start () {
        call1();
    }

    // Update is called once per frame
    public void Update () {

    }

    public void call1()
    {
        SecondCamera.SetActive(false);
        MainCamera.SetActive(true);
        canvass.SetActive(true);
        skip_button.SetActive(false);

    }

    /// <summary>
    /// Enables the second camera and disables the main one.
    /// </summary>
    public void ShowSecondCamera()
    {
        SecondCamera.SetActive(true);
        MainCamera.SetActive(false);
        canvass.SetActive(true);
        skip_button.SetActive(false);
    }

}
