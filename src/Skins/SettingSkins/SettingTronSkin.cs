/*
 * Setting skin priced Tier5; passes StatSkin BestPerfectsInOneGameStatKey with 10.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingTronSkin : StatSkin
    {
        public SettingTronSkin() : base(SkinType.Setting, SkinId.Tron, Currency.PriceTier.Tier5, StatsManager.BestPerfectsInOneGameStatKey, 10)
        {
        }
    }
}
