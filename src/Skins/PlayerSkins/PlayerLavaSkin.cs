/*
 * Player skin priced Tier11. Each completed challenge rechecks whether at least 120 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerLavaSkin : EventSkin
    {
        public PlayerLavaSkin() : base(SkinType.Player, SkinId.Lava, Currency.PriceTier.Tier11, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 120;
        }
    }
}
