namespace Skins
{
    /// <summary>
    /// What a skin dresses; the names go into the saved keys.
    /// </summary>
    public enum SkinType
    {
        Player,
        Ground,
        Setting
    }
}
