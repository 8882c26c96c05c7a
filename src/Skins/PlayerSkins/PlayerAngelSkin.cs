/*
 * Player skin priced Tier5; passes StatSkin TotalReviveStatKey with 5.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerAngelSkin : StatSkin
    {
        public PlayerAngelSkin() : base(SkinType.Player, SkinId.Angel, Currency.PriceTier.Tier5, StatsManager.TotalReviveStatKey, 5)
        {
        }
    }
}
