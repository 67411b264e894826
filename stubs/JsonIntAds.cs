// Stand-in of the house-ads plug-in: no network; it logs each request.
using UnityEngine;

public class JsonIntAds
{
    public static JsonIntAds Instance = new JsonIntAds();

    public void ShowIA(bool show)
    {
        Debug.Log("House ads: ShowIA(" + show + ")");
    }

    public void ShowInterstitial()
    {
        Debug.Log("House ads: interstitial requested");
    }
}
