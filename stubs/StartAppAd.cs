// Stand-in of the StartApp ad SDK: no network; it logs each request.
using UnityEngine;

public class StartAppAd
{
    public static StartAppAd instance = new StartAppAd();

    public void showOfferAd()
    {
        Debug.Log("StartApp: offer ad requested");
    }
}
