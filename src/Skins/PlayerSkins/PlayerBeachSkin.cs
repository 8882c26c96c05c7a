/*
 * Player skin priced Tier3; passes StatSkin BestScoreInOneGameStatKey with 100.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerBeachSkin : StatSkin
    {
        public PlayerBeachSkin() : base(SkinType.Player, SkinId.Beach, Currency.PriceTier.Tier3, StatsManager.BestScoreInOneGameStatKey, 100)
        {
        }
    }
}
