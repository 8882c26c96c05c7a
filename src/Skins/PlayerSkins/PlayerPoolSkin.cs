/*
 * Player skin priced Tier7. Each completed challenge rechecks whether at least 40 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerPoolSkin : EventSkin
    {
        public PlayerPoolSkin() : base(SkinType.Player, SkinId.Pool, Currency.PriceTier.Tier7, "ChallengeEvent.Complete")
        {
        }
        
        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 40;
        }
    }
}
