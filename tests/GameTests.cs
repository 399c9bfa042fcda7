/*
 * Drives the scene through Start.Click and reads back labels, bars and child nodes to check a new
 * game, a scored hand, foe replacement, level changes from streaks, augment offers and the end
 * screen. Several tests first push the player's stats or health to extremes so that they can rely
 * on who wins a hand.
 */
using System.Linq;
using Godot;
using Xunit;

/// <summary>
/// Plays the scene as the start builds it, one click at a time.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with its own freshly readied
    /// scene.
    /// </summary>
    private readonly SceneTree tree = Start.BuildScene();

    private GameController Game => tree.Root.GetNode<GameController>("Node2D/Control");

    private StatsController Player => Game.GetPlayerStats();

    private string Text(string label) => Game.GetNode<Label>(label).Text;

    /// <summary>
    /// A bar's text is read from its first child, a Label, in the form "current / max".
    /// </summary>
    private string Health(string bar) => ((Label)Game.GetNode<Node>(bar).GetChild(0)).Text;

    /// <summary>
    /// Strength and Constitution get the same value, and health sets both current and max, before
    /// any hand. Each Click then sends the left-click input, presses Rock and runs one frame.
    /// </summary>
    private void Play(int hands, int strength = 10, int health = 5)
    {
        Player.Strength = Player.Constitution = strength;
        Player.CurrentHealth = Player.MaxHealth = health;
        for (int i = 0; i < hands; i++)
        {
            Start.Click(tree, "Rock");
        }
    }

    [Fact]
    public void NewGameShowsEveryStatAtTenAndFullHealth()
    {
        // An empty line presses no button, so only the click input and one frame run.
        Start.Click(tree, "");

        Assert.Equal("Player Stats:\n\nStrength: 10\nDexterity: 10\nConstitution: 10\nIntelligence: 10\nWisdom: 10\nCharisma: 10\n\nRound: 1", Text("Label"));
        Assert.Equal("5 / 5", Health("OurHealth"));
        Assert.Contains("Opponent Level: 0", Text("EnemyInfo"));
    }

    [Fact]
    public void LeftClickPlaysTheButtonSound()
    {
        Start.Click(tree, "");

        // Single fails unless the click left exactly one sound player under Control.
        AudioStreamPlayer sound = Enumerable.Range(0, Game.GetChildCount()).Select(Game.GetChild).OfType<AudioStreamPlayer>().Single();
        Assert.Equal("res://button.mp3", sound.Stream.ResourcePath);
        Assert.Equal(-30, sound.VolumeDb);
    }

    [Fact]
    public void HandIsRolledScoredAndShown()
    {
        string enemyBefore = Health("EnemyHealth");
        Start.Click(tree, "Paper");

        // The score reads "ours | theirs \n", so the foe's pick is the text after the bar.
        string foe = Text("Score").Split(" | ")[1].Trim();
        Assert.Equal("Paper | " + foe + " \n", Text("Score"));
        Assert.Equal("res://Paper.png", Game.GetNode<Sprite2D>("OurPick").Texture.ResourcePath);
        Assert.Equal("res://" + foe + ".png", Game.GetNode<Sprite2D>("EnemyPick").Texture.ResourcePath);
        int ours = int.Parse(Text("OurInfo").Split(" = ")[1]);
        int theirs = int.Parse(Text("EnemyInfo").Split(" = ")[1]);
        int foeHealth = int.Parse(enemyBefore.Split(" / ")[0]);
        if (ours > theirs)
        {
            Assert.StartsWith("SCORE: 1", Text("OurInfo"));
            // With one health left, the hit ends that foe, so its bar is compared only when more
            // health remains.
            if (foeHealth > 1)
            {
                Assert.Equal($"{foeHealth - 1} / {foeHealth}", Health("EnemyHealth"));
            }
        }
        else if (ours < theirs)
        {
            Assert.StartsWith("SCORE: 1", Text("EnemyInfo"));
            Assert.Equal("4 / 5", Health("OurHealth"));
        }
        else
        {
            Assert.Equal("5 / 5", Health("OurHealth"));
            Assert.Equal(enemyBefore, Health("EnemyHealth"));
        }
    }

    [Fact]
    public void BeatenFoeIsReplacedAndThePlayerHealed()
    {
        Play(0, strength: 1000);
        Player.CurrentHealth = 3;
        // Up to three hands are played, stopping as soon as the player's health reads 5 / 5 again.
        for (int i = 0; i < 3 && Health("OurHealth") != "5 / 5"; i++)
        {
            Start.Click(tree, "Rock");
        }

        Assert.Equal("5 / 5", Health("OurHealth"));
        Assert.Equal(100, Game.GetNode<TextureProgressBar>("EnemyHealth").Value);
    }

    [Theory]
    [InlineData(1000, "Opponent Level: 4")]
    [InlineData(-1000, "Opponent Level: 2")]
    public void FiveResultsInARowMoveTheLevel(int strength, string level)
    {
        // Starting from level 3, four results in a row leave the level alone and the fifth moves
        // it: up after wins, down after losses. A health of 1000 keeps the player alive
        // throughout.
        Player.DifficultyRating = 3;
        Play(4, strength, health: 1000);
        Assert.Contains("Opponent Level: 3", Text("EnemyInfo"));

        Play(1, strength, health: 1000);
        Assert.Contains(level, Text("EnemyInfo"));
    }

    [Fact]
    public void EveryFiveRoundsThreeAugmentsAreOfferedAndOneIsApplied()
    {
        Play(5, health: 1000);
        Node offer = Game.GetNode<Node>("choiceControl");
        // The offer holds three children, each with a Label whose first line names a known
        // augment, and all three names differ.
        string[] names = Enumerable.Range(0, 3).Select(i => ((Label)offer.GetChild(i).GetChild(0)).Text.Split('\n')[0]).ToArray();
        Assert.Equal(3, names.Distinct().Count());
        Assert.All(names, name => Assert.Contains(AugmentsManager.AugmentDescriptions, a => a.Name == name));

        // The stats are reset to the block that AugmentsTests uses before one of the offers is
        // taken.
        Player.Strength = 16;
        Player.Dexterity = 17;
        Player.Constitution = 12;
        Player.Intelligence = 9;
        Player.Wisdom = 14;
        Player.Charisma = 11;
        Start.Click(tree, "choice2");
        // The offer is queued for freeing and removed when the click's frame ends, so it is gone
        // by the time Click returns.
        Assert.Null(Game.GetNodeOrNull("choiceControl"));

        // AdaptiveEvolution only grows a stat with the next hand.
        Start.Click(tree, "Rock");
        Assert.NotEqual(new[] { 16, 17, 12, 9, 14, 11 }, AugmentsTests.Stats(Player));
    }

    [Fact]
    public void AdaptiveEvolutionStopsAtPlusFive()
    {
        Play(5, health: 1000);
        int before = AugmentsTests.Stats(Player).Sum();
        tree.Root.GetNode<AugmentsManager>("Node2D/Node").ApplyAugment("AdaptiveEvolution", Player);

        // This Play resets Strength and Constitution to 10, as the first one did, so the sum can
        // differ only by what the eight hands grew.
        Play(8, health: 1000);
        Assert.Equal(before + 5, AugmentsTests.Stats(Player).Sum());
    }

    [Theory]
    [InlineData(-1000, 1, 0, 0, "You have Lost the game.")]
    [InlineData(1000, 1000, 4, 5, "Congratulations! You have Won the game.")]
    public void GameEndsOnTheEndScreenAndEndGameCloses(int strength, int health, int streak, int level, string outcome)
    {
        Player.Streak = streak;
        Player.DifficultyRating = level;
        // One hand settles both rows: a lost hand at one health ends the game, and a won hand on a
        // streak of four at level 5 wins it.
        Play(1, strength, health);

        // Control is left with only the END GAME button, whose text ends with the outcome. The
        // backdrop is hidden and the level stays unchanged.
        Button end = Assert.IsType<Button>(Assert.Single(Enumerable.Range(0, Game.GetChildCount()).Select(Game.GetChild)));
        Assert.StartsWith("END GAME", end.Text);
        Assert.EndsWith(outcome, end.Text);
        Assert.False(tree.Root.GetNode<TextureRect>("Node2D/TextureRect").Visible);
        Assert.Equal(level, Player.DifficultyRating);

        // Click matches the first line of the button's text, and pressing this button requests
        // quit.
        Start.Click(tree, "END GAME");
        Assert.True(tree.QuitRequested);
    }
}
