/*
 * Star-rating popup: rateUs lights the stars and records the rating; ok then hides the popup,
 * first opening the store page and saving a PlayerPrefs flag when the rating reaches yourLimit.
 */
using UnityEngine;
using UnityEngine.UI;

public class rateUsManager : MonoBehaviour
{
    public Sprite yellowStar;
    public Sprite blackStar;
    public Button[] btns;
    public int yourLimit;
    int ratedStars;

    //https://play.google.com/store/apps/details?id=
    public string rateLink;
    public bool press = false;

    void Start()
    {
        for (int i = 0; i < btns.Length; i++)
        {
            btns[i].image.sprite = blackStar;
        }
    }
    void Update()
    {

    }

    public void ok()
    {
        // Nothing happens until a star has been pressed.
        if (press)
        {
            if (ratedStars < yourLimit)
            {
                this.gameObject.SetActive(false);
                press = false;
            }
            else
            {
                // Appends the app identifier to rateLink to form the store address.
                Application.OpenURL(rateLink + Application.identifier);
                this.gameObject.SetActive(false);
                PlayerPrefs.SetInt("rate", 1);
                press = false;
            }
        }
    }

    public void remindMeLater()
    {
        this.gameObject.SetActive(false);
    }

    public void rateUs(int star)
    {
        press = true;
        ratedStars = star;
        for (int i = 0; i < btns.Length; i++)
        {
            // Stars light up to and including the pressed index, so star 2 fills buttons 0, 1 and
            // 2.
            if (i <= star)
            {
                btns[i].image.sprite = yellowStar;
            }
            else
            {
                btns[i].image.sprite = blackStar;
            }
        }
    }
}
