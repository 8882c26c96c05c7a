/*
 * Player skin priced Tier4; passes StatSkin HighestJumpStatKey with 120. It shows no progress
 * text.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerStarSkin : StatSkin
    {
        public PlayerStarSkin() : base(SkinType.Player, SkinId.Star, Currency.PriceTier.Tier4,
            StatsManager.HighestJumpStatKey, 120)
        {
        }

        public override string GetProgress()
        {
            return null;
        }
    }
}
