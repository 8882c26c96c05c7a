/*
 * Player skin priced Tier5. Each SkinEvent.Used rechecks whether 5 player skins have been used.
 * Progress shows the count over 5, for example "3/5".
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerFireballRedSkin : EventSkin
    {
        public PlayerFireballRedSkin() : base(SkinType.Player, SkinId.FireballRed, Currency.PriceTier.Tier5,
            "SkinEvent.Used")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player) >= 5;
        }
        
        public override string GetProgress()
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player) + "/5";
        }
    }
}
