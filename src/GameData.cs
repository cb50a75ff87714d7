/// <summary>
/// A static, game-wide flag telling whether the promo button is shown.
/// </summary>
public static class GameData
{
    public static bool showPromo;
}
