/*
 * Setting skin priced Tier6; passes StatSkin BestJumpsInOneGameStatKey with 40.
 */
using Stats;

namespace Skins.SettingSkins
{
    public class SettingLavaSkin : StatSkin
    {
        public SettingLavaSkin() : base(SkinType.Setting, SkinId.Lava, Currency.PriceTier.Tier6, StatsManager.BestJumpsInOneGameStatKey, 40)
        {
        }
    }
}
