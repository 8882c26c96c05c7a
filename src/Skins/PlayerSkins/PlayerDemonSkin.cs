/*
 * Player skin priced Tier6; passes StatSkin TotalReviveStatKey with 20.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerDemonSkin : StatSkin
    {
        public PlayerDemonSkin() : base(SkinType.Player, SkinId.Demon, Currency.PriceTier.Tier6, StatsManager.TotalReviveStatKey, 20)
        {
        }
    }
}
