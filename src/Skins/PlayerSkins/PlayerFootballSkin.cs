/*
 * Player skin priced Tier4. It unlocks on the first SpecialEvent.NoHandsPerfect it receives,
 * whatever that event contains.
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerFootballSkin : EventSkin
    {
        public PlayerFootballSkin() : base(SkinType.Player, SkinId.Football, Currency.PriceTier.Tier4,
            "SpecialEvent.NoHandsPerfect")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return true;
        }
    }
}
