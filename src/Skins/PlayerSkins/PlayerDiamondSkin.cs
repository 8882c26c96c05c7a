/*
 * Player skin priced Tier6. It unlocks on a successful purchase whose product id equals the string
 * below, or whenever the premium check passes.
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerDiamondSkin : EventSkin
    {
        public PlayerDiamondSkin() : base(SkinType.Player, SkinId.Diamond, Currency.PriceTier.Tier6,
            "PurchaseEvent.Success")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return ((PurchaseEvent) e).ProductId == "io.voodoo.iap.noads";
        }

        /// <summary>
        /// Because of the premium fallback, any TryUnlock call, even one outside a purchase event,
        /// can unlock this skin.
        /// </summary>
        protected override bool UnlockConditionsAreMet()
        {
            if (base.UnlockConditionsAreMet())
            {
                return true;
            }

            return VoodooSauce.IsPremium();
        }
    }
}
