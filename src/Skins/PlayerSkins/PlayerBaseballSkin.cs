/*
 * Player skin priced Tier9. Each completed challenge rechecks whether at least 80 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerBaseballSkin : EventSkin
    {
        public PlayerBaseballSkin() : base(SkinType.Player, SkinId.Baseball, Currency.PriceTier.Tier9, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 80;
        }
    }
}
