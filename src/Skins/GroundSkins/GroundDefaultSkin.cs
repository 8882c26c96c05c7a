/*
 * Sets the ground category's default skin by passing SkinType.Ground and SkinId.Default to the
 * base.
 */
using UnityEngine;

namespace Skins.GroundSkins
{
    public class GroundDefaultSkin : DefaultSkin
    {
        public GroundDefaultSkin() : base(SkinType.Ground, SkinId.Default)
        { }
    }
}
