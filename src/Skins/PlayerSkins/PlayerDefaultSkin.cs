/*
 * Sets the player category's default skin by passing SkinType.Player and SkinId.Default to the
 * base.
 */
using UnityEngine;

namespace Skins.PlayerSkins
{
    public class PlayerDefaultSkin : DefaultSkin
    {
        public PlayerDefaultSkin() : base(SkinType.Player, SkinId.Default)
        { }
    }
}
