/*
 * Opens a store page through Application.OpenURL when truckAd is called.
 */
using UnityEngine;

public class ad : MonoBehaviour {
    public void truckAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargotruck");
    }
}
