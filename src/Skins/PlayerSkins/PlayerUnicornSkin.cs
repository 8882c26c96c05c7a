/*
 * Player skin priced Tier5; passes StatSkin BestHugeJumpsInOneGameStatKey with 6.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerUnicornSkin : StatSkin
    {
        public PlayerUnicornSkin() : base(SkinType.Player, SkinId.Unicorn, Currency.PriceTier.Tier5, StatsManager.BestHugeJumpsInOneGameStatKey, 6)
        {
        }
    }
}
