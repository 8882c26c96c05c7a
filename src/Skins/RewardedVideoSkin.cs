/*
 * Unlocks a skin after a set number of rewarded videos. The watched count is kept in PlayerPrefs
 * under a key built from the skin's type and id names. Each watch raises the count and calls
 * TryUnlock. Progress shows watched over required.
 */
using UnityEngine;

namespace Skins
{
    public class RewardedVideoSkin : BaseSkin
    {
        private string _prefsVideosWatchedCountKey;
        private int _videosToWatchCount;

        public RewardedVideoSkin(SkinType skinType, SkinId skinId, Currency.PriceTier price, int videosToWatchCount) : base(skinType, skinId, price)
        {
            string skinTypeName = System.Enum.GetName(typeof(SkinType), skinType);
            string skinIdName = System.Enum.GetName(typeof(SkinId), skinId);
            _prefsVideosWatchedCountKey = "Skins_RewardedVideo_" + skinTypeName + "_" + skinIdName + "_VideosCount";

            _videosToWatchCount = videosToWatchCount;
        }

        public void OnRewardedVideoWatched()
        {
            // For example, with 3 videos required, the third call stores 3 and TryUnlock unlocks
            // the skin. The count is still raised after the unlock.
            PlayerPrefs.SetInt(_prefsVideosWatchedCountKey, PlayerPrefs.GetInt(_prefsVideosWatchedCountKey, 0) + 1);
            TryUnlock();
        }

        protected override bool UnlockConditionsAreMet()
        {
            return PlayerPrefs.GetInt(_prefsVideosWatchedCountKey, 0) >= _videosToWatchCount;
        }

        public override string GetProgress()
        {
            return PlayerPrefs.GetInt(_prefsVideosWatchedCountKey, 0) + "/" + _videosToWatchCount;
        }
    }
}
