/*
 * Serialized per-skin data that pairs a SkinId and selector sprite with a localized unlocking
 * message, optionally filled with one parameter.
 */
using UnityEngine;
using Lean.Localization;
using System;

namespace Skins
{
    [Serializable]
    public class SkinAssets
    {
        public SkinId Id;
        public Sprite SkinSelectorSprite;

        [SerializeField, LeanPhraseName] private string _localizedUnlockingPhrase;
        [SerializeField] private string _localizedUnlockingParameterValue;

        public string GetUnlockingText()
        {
            var localizedUnlockingText = LeanLocalization.GetTranslationText(_localizedUnlockingPhrase);
            // Falls back to the raw phrase name when no translation is found.
            if (String.IsNullOrEmpty(localizedUnlockingText)) localizedUnlockingText = _localizedUnlockingPhrase;

            if (!String.IsNullOrEmpty(_localizedUnlockingParameterValue))
            {
                // The translation needs a {0} placeholder to show the parameter.
                return String.Format(localizedUnlockingText, _localizedUnlockingParameterValue);
            }

            return localizedUnlockingText;
        }
    }
}
