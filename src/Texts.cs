/// <summary>
/// Gives each place's text in the current language from a fixed table.
/// </summary>
public enum Places
{
    Goal, Pause, Restart, Result
}

public static class Texts
{
    // One row a place, one column a Language.
    private static readonly string[,] texts =
    {
        { "Goal!", "Гол!", "¡Gol!", "But !" },
        { "Pause", "Пауза", "Pausa", "Pause" },
        { "Restart", "Заново", "Reiniciar", "Recommencer" },
        { "Result", "Результат", "Resultado", "Résultat" }
    };

    public static string GetText(Places place)
    {
        // Enum numbers index the table directly, so the Places order must match the rows and the
        // Language order the columns.
        return texts[(int)place, (int)Settings.language];
    }
}
