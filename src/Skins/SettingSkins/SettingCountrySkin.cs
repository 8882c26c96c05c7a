/*
 * Setting skin priced Tier9; passes StatSkin TotalGamesStatKey with 300.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingCountrySkin : StatSkin
    {
        public SettingCountrySkin() : base(SkinType.Setting, SkinId.Country, Currency.PriceTier.Tier9, StatsManager.TotalGamesStatKey, 300)
        {
        }
    }
}
