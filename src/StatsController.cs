/// <summary>
/// The six stats of the player or a foe, and their health, healing, streak and difficulty rating.
/// The rules that use them are in GameController and AugmentsManager.
/// </summary>
public class StatsController
{
    public int Strength { get; set; }
    public int Dexterity { get; set; }
    public int Constitution { get; set; }
    public int Intelligence { get; set; }
    public int Wisdom { get; set; }
    public int Charisma { get; set; }

    public int CurrentHealth { get; set; }
    public int MaxHealth { get; set; }
    public int Healing { get; set; }
    public int Streak { get; set; }
    public int DifficultyRating { get; set; }
}
