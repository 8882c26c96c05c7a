/*
 * Sets the settings category's default skin by passing SkinType.Setting and SkinId.Default to the
 * base.
 */
using UnityEngine;

namespace Skins.SettingSkins
{
    public class SettingDefaultSkin : DefaultSkin
    {
        public SettingDefaultSkin() : base(SkinType.Setting, SkinId.Default)
        { }
    }
}
