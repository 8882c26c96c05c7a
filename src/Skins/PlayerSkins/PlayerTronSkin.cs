/*
 * Player skin priced Tier7; passes StatSkin TotalPerfectsStatKey with 2000.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerTronSkin : StatSkin
    {
        public PlayerTronSkin() : base(SkinType.Player, SkinId.Tron, Currency.PriceTier.Tier7, StatsManager.TotalPerfectsStatKey, 2000)
        {
        }
    }
}
