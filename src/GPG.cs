/// <summary>
/// Holds compile-time string constants used as identifiers: one leaderboard ID and twelve
/// achievement IDs, so callers can refer to each by field name instead of repeating the literal.
/// </summary>
public static class GPG
{
    /// <summary>
    /// These are const, so C# copies each value into every assembly that reads it; changing one
    /// means rebuilding those callers too, not just this class.
    /// </summary>
    public const string achievement_gamers_unite = "YOUR_ACHIEVEMENT_ID_GAMERS_UNITE";
    public const string achievement_master_thief = "YOUR_ACHIEVEMENT_ID_MASTER_THIEF";
    public const string achievement_just_a_quickie = "YOUR_ACHIEVEMENT_ID_JUST_A_QUICKIE";
    public const string achievement_art_collector = "YOUR_ACHIEVEMENT_ID_ART_COLLECTOR";
    public const string achievement_it_happens_to_everyone = "YOUR_ACHIEVEMENT_ID_IT_HAPPENS_TO_EVERYONE";
    public const string achievement_we_have_light = "YOUR_ACHIEVEMENT_ID_WE_HAVE_LIGHT";
    public const string achievement_slow_and_steady_wins_the_race = "YOUR_ACHIEVEMENT_ID_SLOW_AND_STEADY_WINS_THE_RACE";
    /// <summary>
    /// This is the only leaderboard entry among the achievement entries. Its place in the list does
    /// not matter, because callers look members up by name.
    /// </summary>
    public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";
    public const string achievement_somebodys_got_a_fetish = "YOUR_ACHIEVEMENT_ID_SOMEBODYS_GOT_A_FETISH";
    public const string achievement_looter = "YOUR_ACHIEVEMENT_ID_LOOTER";
    public const string achievement_master_book_thief = "YOUR_ACHIEVEMENT_ID_MASTER_BOOK_THIEF";
    public const string achievement_new_peeper = "YOUR_ACHIEVEMENT_ID_NEW_PEEPER";
    public const string achievement_clothing_fetish = "YOUR_ACHIEVEMENT_ID_CLOTHING_FETISH";
}
