// Stand-in for the Lean Localization package (Lean.Localization): the phrases' texts per
// language, which the scene fills, and the current language.
using System;
using System.Collections.Generic;

namespace Lean.Localization
{
    public static class LeanLocalization
    {
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        public static string CurrentLanguage = "English";

        /// <summary>
        /// Only in this stand-in: what the scene's phrases hold.
        /// </summary>
        public static void SetTranslation(string language, string phraseName, string text)
        {
            Texts[language + "/" + phraseName] = text;
        }

        /// <summary>
        /// Null when the phrase has no text in the current language.
        /// </summary>
        public static string GetTranslationText(string phraseName)
        {
            return Texts.TryGetValue(CurrentLanguage + "/" + phraseName, out var text) ? text : null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class LeanPhraseNameAttribute : Attribute
    {
    }
}
