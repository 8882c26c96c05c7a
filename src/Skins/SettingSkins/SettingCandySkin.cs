/*
 * Setting skin priced Tier7; passes StatSkin BestConsecutiveDaysPlayedStatKey with 7.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingCandySkin : StatSkin
    {
        public SettingCandySkin() : base(SkinType.Setting, SkinId.Candy, Currency.PriceTier.Tier7, StatsManager.BestConsecutiveDaysPlayedStatKey, 7)
        {
        }
    }
}
