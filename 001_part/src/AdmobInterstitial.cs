/*
 * Awake creates an Android Java object and passes it the ad unit id, then Update polls it every
 * frame and calls displayInterstitial once, the first time it reports an interstitial loaded.
 */
using UnityEngine;
using System;

[Serializable]
public class AdmobInterstitial : MonoBehaviour
{
    static AdmobInterstitial s_Controller;

    static AndroidJavaObject jo;
    static int iTime;

    public static string InterUnit_Id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    public bool bol_ = true;

    public virtual void Awake()
    {
        s_Controller = this;
        // jo is static, so a later instance's Awake replaces the object that earlier instances
        // poll.
        jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
        jo.Call("playintads", InterUnit_Id);
    }

    public virtual void Update()
    {
        if (jo.Call<bool>("isInterstitialLoaded")) {
            // Clearing bol_ limits display to once per instance, though isInterstitialLoaded is
            // still called every frame.
            if (bol_ == true ) {
                bol_ = false;
                jo.Call("displayInterstitial");
            }
        }
    }
}
