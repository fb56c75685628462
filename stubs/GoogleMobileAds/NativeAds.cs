// Stand-in for the Google Mobile Ads Unity SDK (GoogleMobileAds, GoogleMobileAds.Api): native ad loaders and
// requests. No ad network: a request never fills by itself. A test finds the loader in AdLoader.Created and
// calls RaiseLoaded with a UnifiedNativeAd whose texts and textures it set (or RaiseFailed).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds
{
    // The SDK's root namespace; the game only imports it.
    internal static class MobileAdsNamespace { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public List<string> TestDevices { get; private set; }

        AdRequest(List<string> testDevices) { TestDevices = testDevices; }

        public class Builder
        {
            readonly List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build() { return new AdRequest(new List<string>(testDevices)); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class UnifiedNativeAdEventArgs : EventArgs
    {
        public UnifiedNativeAd nativeAd { get; set; }
    }

    public class AdLoader
    {
        // Every loader built since the list was last cleared, oldest first.
        public static readonly List<AdLoader> Created = new List<AdLoader>();

        public string AdUnitId { get; private set; }
        public bool ForUnifiedNative { get; private set; }
        public List<AdRequest> Requests { get; private set; }

        public event EventHandler<UnifiedNativeAdEventArgs> OnUnifiedNativeAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        AdLoader(Builder builder)
        {
            AdUnitId = builder.adUnitId;
            ForUnifiedNative = builder.unifiedNative;
            Requests = new List<AdRequest>();
        }

        // Only records the request: the ad network's answer is RaiseLoaded or RaiseFailed.
        public void LoadAd(AdRequest request) { Requests.Add(request); }

        public void RaiseLoaded(UnifiedNativeAd ad)
        {
            if (OnUnifiedNativeAdLoaded != null) OnUnifiedNativeAdLoaded(this, new UnifiedNativeAdEventArgs { nativeAd = ad });
        }

        public void RaiseFailed(string message)
        {
            if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
        }

        public class Builder
        {
            internal readonly string adUnitId;
            internal bool unifiedNative;

            public Builder(string adUnitId) { this.adUnitId = adUnitId; }

            public Builder ForUnifiedNativeAd()
            {
                unifiedNative = true;
                return this;
            }

            public AdLoader Build()
            {
                var loader = new AdLoader(this);
                Created.Add(loader);
                return loader;
            }
        }
    }

    public class UnifiedNativeAd
    {
        // Set by a test to what the ad network would send.
        public string HeadlineText { get; set; }
        public string BodyText { get; set; }
        public string CallToActionText { get; set; }
        public Texture2D IconTexture { get; set; }
        public List<Texture2D> ImageTextures { get; set; } = new List<Texture2D>();

        // What the game registered for clicks, by asset: "Headline", "Body", "CallToAction", "Icon", "AdChoicesLogo".
        public Dictionary<string, GameObject> Registered { get; } = new Dictionary<string, GameObject>();
        public List<GameObject> RegisteredImages { get; } = new List<GameObject>();
        public bool Destroyed { get; private set; }

        public string GetHeadlineText() { return HeadlineText; }
        public string GetBodyText() { return BodyText; }
        public string GetCallToActionText() { return CallToActionText; }
        public Texture2D GetIconTexture() { return IconTexture; }
        public List<Texture2D> GetImageTextures() { return new List<Texture2D>(ImageTextures); }

        public bool RegisterHeadlineTextGameObject(GameObject gameObject) { return Register("Headline", gameObject); }
        public bool RegisterBodyTextGameObject(GameObject gameObject) { return Register("Body", gameObject); }
        public bool RegisterCallToActionGameObject(GameObject gameObject) { return Register("CallToAction", gameObject); }
        public bool RegisterIconImageGameObject(GameObject gameObject) { return Register("Icon", gameObject); }
        public bool RegisterAdChoicesLogoGameObject(GameObject gameObject) { return Register("AdChoicesLogo", gameObject); }

        public int RegisterImageGameObjects(List<GameObject> gameObjects)
        {
            RegisteredImages.AddRange(gameObjects);
            return gameObjects.Count;
        }

        public void Destroy() { Destroyed = true; }

        bool Register(string asset, GameObject gameObject)
        {
            Registered[asset] = gameObject;
            return true;
        }
    }
}
