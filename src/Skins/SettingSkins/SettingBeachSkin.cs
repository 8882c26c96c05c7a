/*
 * Setting skin priced Tier2; passes StatSkin BestScoreInOneGameStatKey with 10.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingBeachSkin : StatSkin
    {
        public SettingBeachSkin() : base(SkinType.Setting, SkinId.Beach, Currency.PriceTier.Tier2, StatsManager.BestScoreInOneGameStatKey, 10)
        {
        }
    }
}
