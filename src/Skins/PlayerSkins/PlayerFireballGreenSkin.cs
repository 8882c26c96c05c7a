/*
 * Player skin priced Tier6. Each SkinEvent.Used rechecks whether 10 player skins have been used.
 * Progress shows the count over 10, for example "7/10".
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerFireballGreenSkin : EventSkin
    {
        public PlayerFireballGreenSkin() : base(SkinType.Player, SkinId.FireballGreen, Currency.PriceTier.Tier6,
            "SkinEvent.Used")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player) >= 10;
        }
        
        public override string GetProgress()
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player) + "/10";
        }
    }
}
