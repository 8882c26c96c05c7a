/*
 * Player skin priced Tier8. Each completed challenge rechecks whether at least 60 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerBowlingSkin : EventSkin
    {
        public PlayerBowlingSkin() : base(SkinType.Player, SkinId.Bowling, Currency.PriceTier.Tier8, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 60;
        }
    }
}
