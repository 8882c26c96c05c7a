/*
 * A skin with price Tier0 that unlocks whenever TryUnlock runs and has no progress text.
 */
using Events;

namespace Skins
{
    public class DefaultSkin : BaseSkin
    {
        public DefaultSkin(SkinType skinType, SkinId skinId) : base(skinType, skinId, Currency.PriceTier.Tier0)
        {
        }

        /// <summary>
        /// Returning false also stops the base constructor from registering start listeners, since
        /// that virtual call reaches this override.
        /// </summary>
        public override bool IsNew()
        {
            return false;
        }

        protected override bool UnlockConditionsAreMet()
        {
            return true;
        }

        public override string GetProgress()
        {
            return null;
        }
    }
}
