/*
 * Player skin priced Tier4. It unlocks on the first SpecialEvent.BackwardsDunePassed it receives,
 * whatever that event contains.
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerVinylSkin : EventSkin
    {
        public PlayerVinylSkin() : base(SkinType.Player, SkinId.Vinyl, Currency.PriceTier.Tier4,
            "SpecialEvent.BackwardsDunePassed")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return true;
        }
    }
}
