/*
 * Loads the scene named by LevelName in the background with activation held back; Update mirrors
 * load progress on the slider and, once progress passes 0.8, shows "Almost Ready" and lets the
 * scene activate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour
{

    public Text loadingText;
    public string LevelName;
    public Slider loadingSlider;
    AsyncOperation asyncOper;

    private void Start()
    {
        startLoading();
    }

    public void startLoading()
    {
        StartCoroutine(load());
    }

    IEnumerator load()
    {

        asyncOper = Application.LoadLevelAsync(LevelName);
        // While activation is held, Unity stops progress at 0.9, so the 0.8 check in Update can
        // still be reached.
        asyncOper.allowSceneActivation = false;
        yield return asyncOper;
    }

    void AlmostReady()
    {
        loadingText.text = "Almost Ready";
    }

    public void ActivateScene()
    {
        asyncOper.allowSceneActivation = true;
    }

    void Update()
    {
        loadingSlider.value = asyncOper.progress;
        if (asyncOper.progress > 0.8f)
        {
            AlmostReady();
            ActivateScene();
        }


    }
}
