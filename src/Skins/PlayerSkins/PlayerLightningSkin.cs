/*
 * Player skin priced Tier13. Each SkinEvent.Used rechecks whether the used player-skin count has
 * reached the player-skin total minus one; for example, with 30 player skins, 29 must be used.
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerLightningSkin : EventSkin
    {
        public PlayerLightningSkin() : base(SkinType.Player, SkinId.Lightning, Currency.PriceTier.Tier13,
            "SkinEvent.Used")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player)
                   >= SkinsManager.Instance.GetSkinsCountForType(SkinType.Player) - 1;
        }
    }
}
