/*
 * Setting skin priced Tier1; passes StatSkin TotalGamesStatKey with 2.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingNightSkin : StatSkin
    {
        public SettingNightSkin() : base(SkinType.Setting, SkinId.Night, Currency.PriceTier.Tier1, StatsManager.TotalGamesStatKey, 2)
        {
        }
    }
}
