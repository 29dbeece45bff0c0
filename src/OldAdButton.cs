/*
 * Shows a rewarded ad when the button is clicked, muting sound first and subscribing to the
 * rewarded ad's caching and playback events for that one attempt. Each outcome handler turns sound
 * back on, unsubscribes the handlers and clears the click flag. Skips and failures then call
 * ClickActionDone, and a completion does too, along with raising onAdViewed, when the object is
 * still active. OnDestroy also unsubscribes and restores sound, so no handler outlives the button.
 */
using ElsaRex.Ads;

public class OldAdButton : OldButton {
    public delegate void AdButtonEvent();

    /// <summary>
    /// callback on ad has been viewed
    /// </summary>
    public event AdButtonEvent onAdViewed;

    /// <summary>
    /// True from a click until the first outcome handler runs; AdNotAvailable shows its alert only
    /// while this is set, so a caching failure from the Start-time cache passes without an alert.
    /// </summary>
    private bool _adClicked = false;
    /// <summary>
    /// Stops repeated clicks from subscribing the same handlers again, which would run each handler
    /// several times for one ad.
    /// </summary>
    private bool _delegatesAdded = false;

    /// <summary>
    /// When true, Start caches an ad ahead of the first click.
    /// </summary>
    public bool cacheOnStart = true;

    public override void Start() {
        base.Start();
        
        if (cacheOnStart) {
            ManagerNativeInstance<Ads, AdSystem>.native.rewarded.Cache();
        }
    }

    protected void AddAdEvents() {
        if (_delegatesAdded) {
            return;
        }
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnCachingCompleted  += AdReady;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnCachingFailed     += AdNotAvailable;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnCompleted         += AdCompleted;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnSkipped           += AdSkipped;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnFailed            += AdFailed;

        _delegatesAdded = true;
    }

    /// <summary>
    /// Clears the guard flag so the next click subscribes afresh; removing a handler that was never
    /// added does nothing.
    /// </summary>
    protected void RemoveAdEvents() {
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnCachingCompleted  -= AdReady;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnCachingFailed     -= AdNotAvailable;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnCompleted         -= AdCompleted;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnSkipped           -= AdSkipped;
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.OnFailed            -= AdFailed;

        _delegatesAdded = false;
    }

    protected override void OnClick() {
        _adClicked = true;
        AddAdEvents();
        // Sound stays off until an outcome handler or OnDestroy turns it back on.
        ManagerInstance<SoundLibManager>.script.TurnOff();
        // Show is called on the object Cache returns, so a click asks for a cached ad and shows it
        // in one chain.
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.Cache().Show(true);
    }

    public void AdReady() {
        ManagerInstance<AnalyticsManager>.script.TrackEvent("ads:"+trackingId+":ads-available");

        ManagerInstance<Ads>.script.Log("Ad is ready");
    }

    private void AdNotAvailable(AdData.Errors error) {
        // Without a click there is nothing to report to the user; cleanup below still runs.
        if (_adClicked) {
            OverlayAlert alert = ManagerInstance<OverlayManager>.script.GetOverlay<OverlayAlert>();
            alert.SetTitle(I2.Loc.LocalizationManager.GetTermTranslation("SimpleOverlays/OhNo"));
            alert.SetContent(I2.Loc.LocalizationManager.GetTermTranslation("SimpleOverlays/NoAdFound"));

            if (error == AdData.Errors.ERROR_NO_INTERNET){
                ManagerInstance<Ads>.script.Log("Please enable your internet");
                ManagerInstance<AnalyticsManager>.script.TrackEvent("ads:"+trackingId+":no-internet");                
            }
            else {
                ManagerInstance<Ads>.script.Log("Could not get an ad, try again");
                ManagerInstance<AnalyticsManager>.script.TrackEvent("ads:"+trackingId+":other-error");
            }

            ManagerInstance<OverlayManager>.script.AddOverlay(alert, false);
            ManagerInstance<SoundLibManager>.script.Play("clickNo");
        }

        ManagerInstance<SoundLibManager>.script.TurnOn();
        RemoveAdEvents();
        _adClicked = false;
    }

    protected virtual void AdCompleted() {
        ManagerInstance<AnalyticsManager>.script.TrackEvent("ads:"+trackingId+":completed");
        
        ManagerInstance<SoundLibManager>.script.TurnOn();
        RemoveAdEvents();
        _adClicked = false;

        // If the button was deactivated while the ad played, cleanup is done but no new ad is
        // cached and neither ClickActionDone nor onAdViewed runs.
        if (!gameObject.activeInHierarchy) {
            return;
        }

        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.Cache();
        ClickActionDone();

        // The event is null when nothing has subscribed.
        if (onAdViewed != null) {
            onAdViewed();
        }
    }

    private void AdSkipped()
    {
        _adClicked = false;
        ManagerInstance<AnalyticsManager>.script.TrackEvent("ads:"+trackingId+":skipped");
        ManagerInstance<Ads>.script.Log("You skipped your ad");

        ManagerInstance<SoundLibManager>.script.TurnOn();
        ManagerNativeInstance<Ads, AdSystem>.native.rewarded.Cache();
        RemoveAdEvents();
        ClickActionDone();
    }

    private void AdFailed(AdData.Errors error) {
        // Unlike AdSkipped, this handler does not cache a new ad.
        _adClicked = false;

        ManagerInstance<Ads>.script.Log(error.ToString());
        ManagerInstance<SoundLibManager>.script.TurnOn();
        RemoveAdEvents();

        ClickActionDone();
    }

    public void OnDestroy() {
        // Sound is restored only when a sound manager instance exists.
        if (ManagerInstance<SoundLibManager>.HasInstance()) {
            ManagerInstance<SoundLibManager>.script.TurnOn();
        }

        RemoveAdEvents();
    }
}
