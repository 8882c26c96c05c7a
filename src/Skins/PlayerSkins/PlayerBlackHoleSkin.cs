/*
 * Player skin priced Tier8; passes StatSkin TotalHighJumpsStatKey with 1000.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerBlackHoleSkin : StatSkin
    {
        public PlayerBlackHoleSkin() : base(SkinType.Player, SkinId.Blackhole, Currency.PriceTier.Tier8, StatsManager.TotalHighJumpsStatKey, 1000)
        {
        }
    }
}
