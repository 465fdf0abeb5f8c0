using UnityEngine;

public class SkipController : MonoBehaviour
{

    public GameObject SkipButton;
    public GameObject rcccam;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Both fields must be assigned, or this throws when called.
    /// </summary>
    public void skiphide()
    {

        SkipButton.SetActive(false);
        rcccam.SetActive(true);

    }
}
