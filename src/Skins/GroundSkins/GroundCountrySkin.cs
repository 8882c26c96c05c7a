/*
 * Ground skin priced Tier6; passes StatSkin TotalGamesStatKey with 100.
 */
using Stats;

namespace Skins.GroundSkins
{
    public class GroundCountrySkin : StatSkin
    {
        public GroundCountrySkin() : base(SkinType.Ground, SkinId.Country, Currency.PriceTier.Tier6, StatsManager.TotalGamesStatKey, 100)
        {
        }
    }
}
