using UnityEngine;
using UnityEngine.SceneManagement;

public class complet : MonoBehaviour
{
    public GameManager2 game;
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
    /// If game is unassigned, this throws first, so neither audio source changes.
    /// </summary>
    public void complete()
    {
        
        game.levelComplete();
        mAudioSource.Play();
        nAudioSource.Stop();
    }
}
