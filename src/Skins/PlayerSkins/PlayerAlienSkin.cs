/*
 * Player skin priced Tier4. It unlocks on a game-over event that scores exactly 51 outside a
 * challenge.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerAlienSkin : EventSkin
    {
        public PlayerAlienSkin() : base(SkinType.Player, SkinId.Alien, Currency.PriceTier.Tier4, "GameOverEvent")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return !ChallengesManager.IsInChallenge() && ((GameOverEvent) e).Score == 51;
        }
    }
}
