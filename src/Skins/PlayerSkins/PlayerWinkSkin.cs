/*
 * Player skin priced Tier4. Each completed challenge rechecks whether at least 10 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerWinkSkin : EventSkin
    {
        public PlayerWinkSkin() : base(SkinType.Player, SkinId.Wink, Currency.PriceTier.Tier4, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 10;
        }
    }
}
