namespace Currency
{
    /// <summary>
    /// A skin's price; the int value of a tier is its price in coins, and Tier0 is free.
    /// </summary>
    public enum PriceTier
    {
        Tier0 = 0,
        Tier1 = 100,
        Tier2 = 200,
        Tier3 = 300,
        Tier4 = 500,
        Tier5 = 750,
        Tier6 = 1000,
        Tier7 = 1500,
        Tier8 = 2000,
        Tier9 = 2500,
        Tier10 = 3000,
        Tier11 = 4000,
        Tier12 = 5000,
        Tier13 = 7500
    }
}
