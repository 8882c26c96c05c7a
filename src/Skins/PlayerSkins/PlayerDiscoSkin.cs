/*
 * Player skin priced Tier10. Each completed challenge rechecks whether at least 100 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerDiscoSkin : EventSkin
    {
        public PlayerDiscoSkin() : base(SkinType.Player, SkinId.Disco, Currency.PriceTier.Tier10, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 100;
        }
    }
}
