/*
 * Player skin priced Tier3; passes StatSkin BestConsecutiveDaysPlayedStatKey with 2. It shows no
 * progress text.
 */
using Stats;

namespace Skins.PlayerSkins
{
    public class PlayerLoveSkin : StatSkin
    {
        public PlayerLoveSkin() : base(SkinType.Player, SkinId.Love, Currency.PriceTier.Tier3, StatsManager.BestConsecutiveDaysPlayedStatKey, 2)
        {
        }

        public override string GetProgress()
        {
            return null;
        }
    }
}
