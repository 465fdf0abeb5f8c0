using UnityEngine;
using UnityEngine.SceneManagement;

public class completetwo : MonoBehaviour
{
    public GameManager game;
    public AudioSource mAudioSource;
    public AudioSource nAudioSource;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Same steps as complet, but reports to GameManager rather than GameManager2.
    /// </summary>
    public void complete()
    {
        game.levelComplete();
        mAudioSource.Play();
        nAudioSource.Stop();
    }
}
