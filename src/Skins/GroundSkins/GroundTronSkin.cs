/*
 * Ground skin priced Tier6; passes StatSkin BestPerfectsInOneGameStatKey with 20.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundTronSkin : StatSkin
    {
        public GroundTronSkin() : base(SkinType.Ground, SkinId.Tron, Currency.PriceTier.Tier6, StatsManager.BestPerfectsInOneGameStatKey, 20)
        {
        }
    }
}
