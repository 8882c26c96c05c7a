/*
 * Player skin priced Tier7; passes StatSkin TotalJumpsStatKey with 2000.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerBasketballSkin : StatSkin
    {
        public PlayerBasketballSkin() : base(SkinType.Player, SkinId.Basketball, Currency.PriceTier.Tier7, StatsManager.TotalJumpsStatKey, 2000)
        {
        }
    }
}
