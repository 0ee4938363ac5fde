// Stand-in for the AdMob plug-in (namespace GoogleMobileAds.Api): only the members the game calls.
// A load is answered on the next frame with an ad, or with "No fill" when ADS_NO_FILL=1; a shown
// interstitial or rewarded video opens at once and closes on the next frame. Shown ads print "ad ...".
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum Gender { Unknown, Male, Female }

    public class AdSize
    {
        public static AdSize Banner = new AdSize(320, 50);
        public static AdSize MediumRectangle = new AdSize(300, 250);
        public int Width, Height;
        public AdSize(int width, int height) { Width = width; Height = height; }
        public override string ToString() { return Width + "x" + Height; }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        public List<string> TestDevices = new List<string>(), Keywords = new List<string>();
        public Dictionary<string, string> Extras = new Dictionary<string, string>();
        public Gender Gender;
        public DateTime? Birthday;
        public bool? ChildDirected;

        public class Builder
        {
            AdRequest request = new AdRequest();
            public Builder AddTestDevice(string id) { request.TestDevices.Add(id); return this; }
            public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
            public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
            public Builder SetBirthday(DateTime birthday) { request.Birthday = birthday; return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { request.ChildDirected = tag; return this; }
            public Builder AddExtra(string key, string value) { request.Extras[key] = value; return this; }
            public AdRequest Build() { return request; }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { public string Message; }
    public class Reward : EventArgs { public string Type; public double Amount; }

    /// <summary>What every AdMob format shares: its events and a load answered on the next frame.</summary>
    public abstract class AdmobAd
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        protected bool loaded, destroyed;

        protected void Request(string what)
        {
            Engine.Print("ad load " + what);
            Engine.NextFrame(() =>
            {
                if (destroyed) return;
                if (Engine.NoAds) { OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" }); return; }
                loaded = true;
                Filled();
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        protected virtual void Filled() { }

        /// <summary>Shows the loaded ad: it opens now and is closed on the next frame.</summary>
        protected bool Play(string what, Action whilePlaying)
        {
            if (!loaded) return false;
            loaded = false;
            Engine.Print("ad " + what + " opened");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Engine.NextFrame(() =>
            {
                whilePlaying?.Invoke();
                Engine.Print("ad " + what + " closed");
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
            return true;
        }

        public bool IsLoaded() { return loaded; }
    }

    /// <summary>A banner or native view: shown where it was placed once its ad is loaded.</summary>
    public abstract class ViewAd : AdmobAd
    {
        string what;
        bool visible;

        protected ViewAd(string kind, AdSize size, AdPosition position) { what = kind + " " + position + " " + size; }

        /// <summary>
        /// The request's keywords, gender, birthday and extras are ignored here; the plug-in sends
        /// them with the ad request.
        /// </summary>
        public void LoadAd(AdRequest request) { Request(what); }
        protected override void Filled() { Visible(true); }
        public void Hide() { Visible(false); }
        public void Destroy() { Visible(false); destroyed = true; }

        void Visible(bool value)
        {
            if (visible == value) return;
            visible = value;
            Engine.Print("ad " + what + (value ? " shown" : " hidden"));
        }
    }

    public class BannerView : ViewAd
    {
        /// <summary>
        /// The ad unit ID is dropped here; the plug-in loads ads for that unit. This also holds for
        /// the other formats.
        /// </summary>
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base("banner", size, position) { }
    }

    public class NativeExpressAdView : ViewAd
    {
        public NativeExpressAdView(string adUnitId, AdSize size, AdPosition position) : base("native", size, position) { }
    }

    public class InterstitialAd : AdmobAd
    {
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { Request("interstitial"); }
        public void Show() { Play("interstitial", null); }
        public void Destroy() { destroyed = true; loaded = false; }
    }

    public class RewardBasedVideoAd : AdmobAd
    {
        static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) { Request("rewarded video"); }

        public void Show()
        {
            // The reward is always type "reward" with an amount of 1 here; the plug-in reports the
            // reward set up for the ad unit.
            if (Play("rewarded video", () => OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 })))
                OnAdStarted?.Invoke(this, EventArgs.Empty);
        }
    }
}
