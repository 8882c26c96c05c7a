/*
 * Ground skin priced Tier8; passes StatSkin TotalScoreStatKey with 10000.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundBeachSkin : StatSkin
    {
        public GroundBeachSkin() : base(SkinType.Ground, SkinId.Beach, Currency.PriceTier.Tier8, StatsManager.TotalScoreStatKey, 10000)
        {
        }
    }
}
