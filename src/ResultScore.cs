/*
 * Writes the current score as "top-bot" on each enable, for example "5-3", and asks MyAppodeal for
 * an interstitial once at Start if one is in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultScore : MonoBehaviour
{
    public static int savedTop;
    public static int savedBot;
    private MyAppodeal ads;
    private void Start()
    {
        ads  = FindObjectOfType<MyAppodeal>();
        if (ads)
            ads.ShowADS("ShowInterstitital");
    }

    private void OnEnable()
    {
        GetComponent<Text>().text = Score.top+"-"+Score.bot;
    }


}
