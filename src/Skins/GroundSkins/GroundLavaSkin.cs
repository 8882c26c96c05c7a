/*
 * Ground skin priced Tier4; passes StatSkin BestJumpsInOneGameStatKey with 20.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundLavaSkin : StatSkin
    {
        public GroundLavaSkin() : base(SkinType.Ground, SkinId.Lava, Currency.PriceTier.Tier4, StatsManager.BestJumpsInOneGameStatKey, 20)
        {
        }
    }
}
