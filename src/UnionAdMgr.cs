/*
 * Ads are loaded and shown through AdClient, but every SDK callback is only queued in unionQueue.
 * UpdateCheck runs the queued actions, which store a loaded Ad and raise the event for its kind
 * with a code and a message. Instance shares one manager. Showing an ad takes it out of its field,
 * and the ad is disposed when its closed event runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AdNetwork;

/// <summary>
/// 广告管理：广告SDK的回调先入队，由UpdateCheck在游戏的Update里执行
/// </summary>
public class UnionAdMgr
{
    /// <summary>
    /// The queue is static and shared by every UnionAdMgr; actions wait here until UpdateCheck
    /// drains it.
    /// </summary>
    public static Queue<Action> unionQueue = new Queue<Action>();

    static UnionAdMgr instance;

    public string FullScreenVideoID;
    public string RewardAdID;
    public string BannerID;

    public delegate void UnionFullScreenHandler(int code, string msg);
    public delegate void UnionRewardAdHandler(int code, string msg);
    public delegate void UnionBannerAdHandler(int code, string msg);

    public event UnionFullScreenHandler unionFullScreenHandler;
    public event UnionRewardAdHandler unionRewardAdHandler;
    public event UnionBannerAdHandler unionBannerAdHandler;

    Ad rewardAd;
    Ad fullScreenVideoAd;

    public static UnionAdMgr Instance()
    {
        if (instance == null)
        {
            instance = new UnionAdMgr();
        }
        return instance;
    }

    // 每帧调用：执行并清空回调队列
    public static void UpdateCheck()
    {
        while (unionQueue.Count > 0)
        {
            // Count is read again after each action, so an action that enqueues another one also
            // runs in the same drain.
            unionQueue.Dequeue()();
        }
    }

    public void FullScreenVideoAdLoaded(int code, string msg)
    {
        if (unionFullScreenHandler != null)
            unionFullScreenHandler(code, msg);
    }

    public void UnionRewardAdHandlerLoaded(int code, string msg)
    {
        if (unionRewardAdHandler != null)
            unionRewardAdHandler(code, msg);
    }

    public void UnionBannerAdHandlerLoaded(int code, string msg)
    {
        if (unionBannerAdHandler != null)
            unionBannerAdHandler(code, msg);
    }

    public bool RewardADReady()
    {
        return rewardAd != null;
    }

    public bool FullScreeVideoReady()
    {
        return fullScreenVideoAd != null;
    }

    public void LoadRewardAd()
    {
        // rewardAd is assigned only when the queued action runs, so RewardADReady stays false
        // until the next UpdateCheck even after the SDK has answered.
        AdClient.Load(AdKind.Reward, RewardAdID, (ad, code, msg) => unionQueue.Enqueue(() =>
        {
            rewardAd = ad;
            // On success the SDK's msg is replaced by fixed text, while the code is passed on as
            // the SDK gave it.
            UnionRewardAdHandlerLoaded(code, ad != null ? "reward ad loaded" : msg);
        }));
    }

    public void LoadFullScreenVideoAd()
    {
        AdClient.Load(AdKind.FullScreenVideo, FullScreenVideoID, (ad, code, msg) => unionQueue.Enqueue(() =>
        {
            fullScreenVideoAd = ad;
            FullScreenVideoAdLoaded(code, ad != null ? "full screen video ad loaded" : msg);
        }));
    }

    public void LoadNativeNannerAd()
    {
        AdClient.Load(AdKind.NativeBanner, BannerID, (ad, code, msg) => unionQueue.Enqueue(() =>
            UnionBannerAdHandlerLoaded(code, ad != null ? "native banner ad loaded" : msg)));
    }

    public void ShowRewardAd()
    {
        ShowAd(ref rewardAd, "reward ad", UnionRewardAdHandlerLoaded);
    }

    public void ShowFullScreenVideoAd()
    {
        ShowAd(ref fullScreenVideoAd, "full screen video ad", FullScreenVideoAdLoaded);
    }

    // 展示后该广告不再可用；SDK的每个回报入队，关闭后释放
    void ShowAd(ref Ad loaded, string name, Action<int, string> raise)
    {
        if (loaded == null)
        {
            Debug.Log(name + " not loaded");
            return;
        }
        Ad ad = loaded;
        // The field is cleared before Show, so a second show logs not loaded and Ready returns
        // false until a new load completes.
        loaded = null;
        ad.Show(e => unionQueue.Enqueue(() =>
        {
            // On closed the ad is disposed before the event is raised, with code 0 and a message
            // such as "reward ad closed".
            if (e == "closed") ad.Dispose();
            raise(0, name + " " + e);
        }));
    }

    public void DisposeRewardAds()
    {
        if (rewardAd != null)
        {
            rewardAd.Dispose();
            rewardAd = null;
        }
    }

    public void DisposeFullScreenVideoAd()
    {
        if (fullScreenVideoAd != null)
        {
            fullScreenVideoAd.Dispose();
            fullScreenVideoAd = null;
        }
    }

    public void PrintLog(string msg)
    {
        Debug.Log(msg);
    }
}
