/*
 * Ground skin priced Tier7; passes StatSkin TotalHighJumpsStatKey with 300.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundSnowSkin : StatSkin
    {
        public GroundSnowSkin() : base(SkinType.Ground, SkinId.Snow, Currency.PriceTier.Tier7, StatsManager.TotalHighJumpsStatKey, 300)
        {
        }
    }
}
