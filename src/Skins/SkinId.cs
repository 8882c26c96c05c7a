namespace Skins
{
    /// <summary>
    /// The skins' names, shared by the three types; they go into the saved keys.
    /// </summary>
    public enum SkinId
    {
        Default,
        Fireball,
        Basketball,
        Beach,
        Tron,
        Blackhole,
        Unicorn,
        Love,
        Angel,
        Demon,
        Diamond,
        Ghost,
        Alien,
        Wink,
        Glass,
        Donut,
        Pool,
        Bowling,
        Baseball,
        Disco,
        Lava,
        Eye,
        Football,
        Skull,
        Star,
        Vinyl,
        FireballRed,
        FireballGreen,
        FireballPurple,
        Lightning,
        Country,
        Space,
        Snow,
        Candy,
        Night
    }
}
