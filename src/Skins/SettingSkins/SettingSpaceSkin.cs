/*
 * Setting skin priced Tier5; passes StatSkin BestHighJumpsInOneGameStatKey with 10.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingSpaceSkin : StatSkin
    {
        public SettingSpaceSkin() : base(SkinType.Setting, SkinId.Space, Currency.PriceTier.Tier5, StatsManager.BestHighJumpsInOneGameStatKey, 10)
        {
        }
    }
}
