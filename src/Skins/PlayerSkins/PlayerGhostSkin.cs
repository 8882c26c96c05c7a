/*
 * Player skin priced Tier4. It unlocks on a game-over event that scores exactly 0 outside a
 * challenge.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerGhostSkin : EventSkin
    {
        public PlayerGhostSkin() : base(SkinType.Player, SkinId.Ghost, Currency.PriceTier.Tier4, "GameOverEvent")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return !ChallengesManager.IsInChallenge() && ((GameOverEvent) e).Score == 0;
        }
    }
}
