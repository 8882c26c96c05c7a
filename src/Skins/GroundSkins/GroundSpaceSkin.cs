/*
 * Ground skin priced Tier5; passes StatSkin BestHighJumpsInOneGameStatKey with 5.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundSpaceSkin : StatSkin
    {
        public GroundSpaceSkin() : base(SkinType.Ground, SkinId.Space, Currency.PriceTier.Tier5, StatsManager.BestHighJumpsInOneGameStatKey, 5)
        {
        }
    }
}
