/*
 * Player skin priced Tier5. Each completed challenge rechecks whether at least 20 challenges are
 * complete; the event's contents are ignored.
 */
using Challenges;
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerGlassSkin : EventSkin
    {
        public PlayerGlassSkin() : base(SkinType.Player, SkinId.Glass, Currency.PriceTier.Tier5, "ChallengeEvent.Complete")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ChallengesManager.Instance.GetCompletedChallengesCount() >= 20;
        }
    }
}
