// Stand-in for the ad network's SDK: reaches no server; an ad loads for any non-empty slot id, and showing one reports it shown, rewarded (reward ads only) and closed.
using System;

namespace AdNetwork
{
    public enum AdKind
    {
        Reward,
        FullScreenVideo,
        NativeBanner
    }

    public class Ad
    {
        public readonly AdKind kind;
        public readonly string slotId;

        internal Ad(AdKind kind, string slotId)
        {
            this.kind = kind;
            this.slotId = slotId;
        }

        // reports each event of the showing by name
        public void Show(Action<string> onEvent)
        {
            onEvent("shown");
            if (kind == AdKind.Reward)
            {
                onEvent("rewarded");
            }
            onEvent("closed");
        }

        public void Dispose()
        {
            // nothing is held for an ad here
        }
    }

    public static class AdClient
    {
        public const int ErrorSlotIdEmpty = 40001;

        // answers onLoaded(ad, 0, null) or onLoaded(null, error code, error message)
        public static void Load(AdKind kind, string slotId, Action<Ad, int, string> onLoaded)
        {
            if (string.IsNullOrEmpty(slotId))
            {
                onLoaded(null, ErrorSlotIdEmpty, "slot id is empty");
                return;
            }
            onLoaded(new Ad(kind, slotId), 0, null);
        }
    }
}
