/*
 * Player skin priced Tier2; passes StatSkin TotalGamesStatKey with 10.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerFireballSkin : StatSkin
    {
        public PlayerFireballSkin() : base(SkinType.Player, SkinId.Fireball, Currency.PriceTier.Tier2, StatsManager.TotalGamesStatKey, 10)
        {
        }
    }
}
