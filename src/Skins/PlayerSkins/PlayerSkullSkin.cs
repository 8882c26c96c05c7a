/*
 * Player skin priced Tier4. It unlocks on the first SpecialEvent.StayingStill it receives,
 * whatever that event contains.
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerSkullSkin : EventSkin
    {
        public PlayerSkullSkin() : base(SkinType.Player, SkinId.Skull, Currency.PriceTier.Tier4,
            "SpecialEvent.StayingStill")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return true;
        }
    }
}
