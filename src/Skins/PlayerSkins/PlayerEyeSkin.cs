/*
 * Player skin priced Tier12. Each completed challenge rechecks whether at least 140 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerEyeSkin : EventSkin
    {
        public PlayerEyeSkin() : base(SkinType.Player, SkinId.Eye, Currency.PriceTier.Tier12, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 140;
        }
    }
}
