/*
 * Player skin priced Tier6. Each completed challenge rechecks whether at least 30 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerDonutSkin : EventSkin
    {
        public PlayerDonutSkin() : base(SkinType.Player, SkinId.Donut, Currency.PriceTier.Tier6, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 30;
        }
    }
}
