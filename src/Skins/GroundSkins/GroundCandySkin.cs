/*
 * Ground skin priced Tier4; passes StatSkin BestConsecutiveDaysPlayedStatKey with 3.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundCandySkin : StatSkin
    {
        public GroundCandySkin() : base(SkinType.Ground, SkinId.Candy, Currency.PriceTier.Tier4, StatsManager.BestConsecutiveDaysPlayedStatKey, 3)
        {
        }
    }
}
