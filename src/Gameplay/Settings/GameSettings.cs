using UnityEngine;

namespace Gameplay.Settings
{
    /// <summary>
    /// The player's settings, saved in PlayerPrefs; a setting never saved is on.
    /// </summary>
    public static class GameSettings
    {
        public enum Id
        {
            UseClassicScoring
        }

        public static bool GetBool(Id id)
        {
            return PlayerPrefs.GetInt("GameSettings." + id, 1) == 1;
        }
    }
}
