/*
 * Setting skin priced Tier4; passes StatSkin BestHugeJumpsInOneGameStatKey with 3.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingSnowSkin : StatSkin
    {
        public SettingSnowSkin() : base(SkinType.Setting, SkinId.Snow, Currency.PriceTier.Tier4, StatsManager.BestHugeJumpsInOneGameStatKey, 3)
        {
        }
    }
}
