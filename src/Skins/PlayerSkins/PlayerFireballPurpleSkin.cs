/*
 * Player skin priced Tier7. Each SkinEvent.Used rechecks whether 15 player skins have been used.
 * Progress shows the count over 15, for example "9/15".
 */
using Events;

namespace Skins.PlayerSkins
{
    public class PlayerFireballPurpleSkin : EventSkin
    {
        public PlayerFireballPurpleSkin() : base(SkinType.Player, SkinId.FireballPurple, Currency.PriceTier.Tier7,
            "SkinEvent.Used")
        {
        }

        protected override bool UnlockConditionsAreMetWithEvent(Event e)
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player) >= 15;
        }
        
        public override string GetProgress()
        {
            return SkinsManager.Instance.GetUsedSkinsCountForType(SkinType.Player) + "/15";
        }
    }
}
