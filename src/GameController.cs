/*
 * Runs a rock-paper-scissors duel against a series of randomly rolled opponents, where each pick
 * is settled by a d20 roll plus stat modifiers. Button presses call HandleGameOutcome, which
 * resolves the pick, adjusts health, score and the win/loss streak, then calls StartNewRound.
 * StartNewRound turns streaks into difficulty changes, rerolls defeated opponents at the current
 * difficulty, heals the player, refreshes labels and bars, and every five rounds opens a
 * three-choice augment overlay. playerStats and opponentStats are the shared state all of these
 * read and write, and augments are applied through an AugmentsManager found in the scene. The game
 * ends in GameOver, either after a fifth straight win at difficulty 5 or when player health
 * reaches zero.
 */
using Godot;
using static Godot.GD;
using System;
using FileAccess = Godot.FileAccess;

public partial class GameController : Control
{
    /// <summary>
    /// Counts calls to StartNewRound, including the first one from _Ready. After the player's fifth
    /// pick it reads 5 when StartNewRound checks it, so the augment choice opens; it is incremented
    /// at the end of each call.
    /// </summary>
    public int currentRound = 0;

    /// <summary>
    /// Player stats last for the whole game and are changed by augments. Opponent stats are
    /// overwritten in place by InitializeEnemyStats each time a new opponent is rolled.
    /// </summary>
    private StatsController playerStats;
    private StatsController opponentStats;

    /// <summary>
    /// Resolved from an absolute scene path in _Ready. It supplies augment application,
    /// descriptions and the adaptive-evolution check made at the start of each round.
    /// </summary>
    private AugmentsManager AugmentController;
    
    private AugmentsManager AugmentController2;




    private TextureProgressBar playerHealthBar;
    private TextureProgressBar enemyHealthBar;
    private Sprite2D OurPickSprite;
    private Sprite2D EnemyPickSprite;
    private Label enemyInfo;
    private Label ourInfo;
    private Label Score;
    private Label enemyHP;
    private Label playerHP;
    private Button Rock;
    private Button Scissors;
    private Button Paper;

    /// <summary>
    /// Round wins for each side; draws change neither.
    /// </summary>
    private int ourScore = 0;
    private int opponentScore = 0;
    private int playerLevel = 1; 
    private Button endButton;

    /// <summary>
    /// Wires the buttons, sets the starting player stats and builds the health-bar labels before
    /// the first round. The order matters because InitializeEnemyStats reads DifficultyRating and
    /// StartNewRound writes into the labels created here.
    /// </summary>
    public override void _Ready()
    {
        
        Rock = GetNode<Button>("Rock");
        Scissors = GetNode<Button>("Scissor");
        Paper = GetNode<Button>("Paper");


        OurPickSprite = GetNode<Sprite2D>("OurPick");
        EnemyPickSprite = GetNode<Sprite2D>("EnemyPick");

        playerStats = new StatsController();
        opponentStats = new StatsController();

        // The AugmentsManager must exist at this absolute path, since StartNewRound reads it
        // without a null check.
        AugmentController = GetNode<AugmentsManager>("/root/Node2D/Node");

        
        // The player starts with 5 of 5 health. All six attributes are set to 10 below, which
        // makes every stat modifier zero in GetModifierForChoice.
        playerStats.MaxHealth = 5; 
        playerStats.CurrentHealth = 5;
        
        enemyInfo = GetNode<Label>("EnemyInfo");
        ourInfo = GetNode<Label>("OurInfo");
        Score = GetNode<Label>("Score");

        // Each lambda forwards to a handler that resolves one full round.
        Rock.Pressed += () => _on_PickRock_pressed();
        Paper.Pressed += () => _on_PickPaper_pressed();
        Scissors.Pressed += () => _on_PickScissors_pressed();

        playerStats.Strength = 10;
        playerStats.Dexterity = 10;
        playerStats.Constitution = 10;
        playerStats.Intelligence = 10;
        playerStats.Wisdom = 10;
        playerStats.Charisma = 10;
        // Difficulty 0 selects the weakest opponent table in InitializeEnemyStats.
        playerStats.DifficultyRating = 0; 

        playerHealthBar = GetNode<TextureProgressBar>("OurHealth");  
        playerHealthBar.Value = 100;  

        // The health text labels are created in code and parented to their bars, 30 pixels down,
        // so they move with the bars.
        playerHP = new Label();  
        playerHealthBar.AddChild(playerHP);  
        playerHP.Position = new Vector2(0, 30);

        enemyHealthBar = GetNode<TextureProgressBar>("EnemyHealth");
        enemyHealthBar.Value = 100;

        enemyHP = new Label();
        enemyHealthBar.AddChild(enemyHP);
        enemyHP.Position = new Vector2(0, 30);


        // The first opponent is rolled before StartNewRound, whose health check would otherwise
        // see whatever health a new StatsController starts with.
        InitializeEnemyStats();
        StartNewRound();
    }

    /// <summary>
    /// Runs after every pick and once at startup. Difficulty is adjusted before any new opponent is
    /// rolled, so a replacement opponent uses the updated rating.
    /// </summary>
    private void StartNewRound()
    {
        // A fifth consecutive win at difficulty 5 ends the game as a victory. The early return
        // skips the rest of the round setup.
        if (playerStats.Streak == 5 && playerStats.DifficultyRating == 5){
            GameOver(true);
            return;
        }

        // Five net wins in a row raise difficulty by one and five losses lower it, with the streak
        // reset to 0 either way. Repeated lowering can take the rating below 0, which
        // InitializeEnemyStats sends to its default table.
        if (playerStats.Streak == 5)
        {
            playerStats.DifficultyRating = playerStats.DifficultyRating + 1;
            playerStats.Streak = 0;
        }
        else if (playerStats.Streak == -5)
        {
            playerStats.DifficultyRating = playerStats.DifficultyRating - 1;
            playerStats.Streak = 0;
        }

        //adapt check
        if (AugmentController.round > currentRound)
        {
            // Adaptive evolution runs only when the manager's round value is ahead of currentRound
            // and its adaptiveTrue flag is set.
            if (AugmentController.adaptiveTrue){
                AugmentController.ApplyAdaptiveEvolution(playerStats);
            }

        }

        // Healing is 1 up to Constitution 10, then grows by one for every two points above 10,
        // using integer division. Constitution 11 gives 0 + 1 = 1, and 15 gives 5 / 2 + 1 = 3.
        if (playerStats.Constitution <= 10)
        {
            playerStats.Healing = 1;
        }
        else if (playerStats.Constitution > 10)
        {
            playerStats.Healing = ((playerStats.Constitution - 10) / 2) + 1;
        }

        // Assigning rather than appending clears what the previous round added to this label.
        // HandleGameOutcome appends the new roll lines after this method returns.
        ourInfo.Text = $"SCORE: {ourScore}\n";

        // A defeated opponent (health 0 or below) is replaced with a fresh one at the current
        // difficulty, and only then does the player heal.
        if (opponentStats.CurrentHealth < 1)
        {
            InitializeEnemyStats();
            HealPlayer();
        }


        playerHP.Text = $"{playerStats.CurrentHealth} / {playerStats.MaxHealth}";  
        enemyHP.Text = $"{opponentStats.CurrentHealth} / {opponentStats.MaxHealth}";

        // This also replaces the opponent label text. The displayed opponent level is the player's
        // DifficultyRating.
        enemyInfo.Text = $"SCORE: {opponentScore}\n" +
        $"Opponent Level: {playerStats.DifficultyRating} \n";


     
        
        // Checked before currentRound is incremented, so it fires at 5, 10, 15 and so on, and
        // never on the startup call. The pick history label is cleared when the choice opens.
        if (currentRound % 5 == 0 && currentRound != 0)
        {
            HandleChoiceEvent();
            Score.Text = "";
            playerLevel++;
        }
        
        // The bars show health as a percentage: 3 of 5 health gives 3 / 5 * 100 = 60. The float
        // cast makes the division fractional.
        playerHealthBar.Value = ((float)playerStats.CurrentHealth / playerStats.MaxHealth) * 100;
        enemyHealthBar.Value = ((float)opponentStats.CurrentHealth / opponentStats.MaxHealth) * 100;

        
        currentRound++;
        
        // Player health at or below 0 ends the game as a loss. This is checked last, after the
        // display and the round counter have been updated.
        if (playerStats.CurrentHealth <= 0)
        {
            GameOver(false);
        }

        

        
    }

    /// <summary>
    /// Builds a 1280 by 720 overlay holding three buttons, each offering a different augment. The
    /// overlay stays until one of them is pressed.
    /// </summary>
    private void HandleChoiceEvent()
    {
        Control choiceControl = new Control();
        choiceControl.Size = new Vector2(1280, 720); 
        choiceControl.Name = "choiceControl";
        AddChild(choiceControl);
        // This is the candidate pool. The same name string is passed to GetDescription for the
        // button text and to ApplyAugment when it is picked.
        var allAugments = new string[]
        {
            "MightyBlessing", "SwiftStrike", "IntellectSurge", "CharmingPresence",
            "VitalMind", "WeakeningCurse", "WisdomBoost", "AgileGrace", "SturdyResolve",
            "RandomShift", "ConstitutionSync", "IntellectDrain", "UnderdogsBlessing",
            "DexterityMastery", "MindOverMatter", "EnergeticVitality", "LuckInfusion",
            "DimensionalShift", "ChronoBoost", "AstralProjection", "AdaptiveEvolution",
            "QuantumFlux", "ZenFocus", "MirrorReality"
        };

        var chosenAugment1 = allAugments[GD.RandRange(0, allAugments.Length - 1)];
        string chosenAugment2;

        // Redraws until the second and third picks differ from the earlier ones, so the three
        // offers are always distinct. The pool has more than three names, so a different name
        // eventually comes up.
        do
        {
            chosenAugment2 = allAugments[GD.RandRange(0, allAugments.Length - 1)];
        } while (chosenAugment2 == chosenAugment1);

        string chosenAugment3;
        do
        {
            chosenAugment3 = allAugments[GD.RandRange(0, allAugments.Length - 1)];
        } while (chosenAugment3 == chosenAugment1 || chosenAugment3 == chosenAugment2);


        // Choice 1
        Button choice1Button = new Button();
        // Each choice is a 400 by 500 button with a word-wrapping label of the same size. The
        // eight newlines push the description well below the name.
        Label choice1Label = new Label();
        choice1Label.Size = new Vector2(400, 500); 
        choice1Label.AutowrapMode = TextServer.AutowrapMode.Word; 
        choice1Label.HorizontalAlignment = HorizontalAlignment.Center; 
        choice1Label.Text = $"{chosenAugment1}" + "\n\n\n\n\n\n\n\n" + AugmentsManager.GetDescription(chosenAugment1);
        choice1Button.Name = "choice1"; 
        choice1Button.Size = new Vector2(400, 500); 
        // The buttons sit at x 0, 440 and 880, leaving a 40-pixel gap between each 400-pixel
        // button, all 60 pixels down from the overlay's top.
        choice1Button.Position = new Vector2(0, 60); 
        choice1Button.AddChild(choice1Label);
        choiceControl.AddChild(choice1Button);
        // The lambda captures this button's augment name and the overlay. Whichever button is
        // pressed applies its own augment and removes the whole overlay.
        choice1Button.Pressed += () => _on_ChoiceButtonPressed(chosenAugment1, choiceControl);

        
        Button choice2Button = new Button();
        Label choice2Label = new Label();
        choice2Label.Size = new Vector2(400, 500); 
        choice2Label.AutowrapMode = TextServer.AutowrapMode.Word; 
        choice2Label.HorizontalAlignment = HorizontalAlignment.Center; 
        choice2Label.Text = $"{chosenAugment2}" + "\n\n\n\n\n\n\n\n" + AugmentsManager.GetDescription(chosenAugment2);
        choice2Button.Name = "choice2"; 
        choice2Button.Size = new Vector2(400, 500); 
        choice2Button.Position = new Vector2(440, 60); 
        choice2Button.AddChild(choice2Label);
        choiceControl.AddChild(choice2Button);
        choice2Button.Pressed += () => _on_ChoiceButtonPressed(chosenAugment2, choiceControl);

        
        Button choice3Button = new Button();
        Label choice3Label = new Label();
        choice3Label.Size = new Vector2(400, 500); 
        choice3Label.AutowrapMode = TextServer.AutowrapMode.Word; 
        choice3Label.HorizontalAlignment = HorizontalAlignment.Center; 
        choice3Label.Text = $"{chosenAugment3}" + "\n\n\n\n\n\n\n\n" + AugmentsManager.GetDescription(chosenAugment3);
        choice3Button.Name = "choice3"; 
        choice3Button.Size = new Vector2(400, 500); 
        choice3Button.Position = new Vector2(880, 60); 
        choice3Button.AddChild(choice3Label);
        choiceControl.AddChild(choice3Button);
        choice3Button.Pressed += () => _on_ChoiceButtonPressed(chosenAugment3, choiceControl);
        
    }

    /// <summary>
    /// Applies the chosen augment to the player's stats, then frees the overlay, which removes all
    /// three buttons at once.
    /// </summary>
    private void _on_ChoiceButtonPressed(String augment, Control choiceControl)
    {
        // GetPlayerStats creates a StatsController when the field is null, so it returns an object
        // here.
        StatsController playerStats = GetPlayerStats();
        if (playerStats != null)
        {
            GD.Print($"Applying augment: {augment}");
            AugmentController.ApplyAugment(augment, playerStats);
        }
        else
        {
            GD.Print("Player stats are null.");
        }
        choiceControl.QueueFree();
    }



    /// <summary>
    /// Adds Healing only when the player is below maximum health, then clamps the result. For
    /// example, 4 of 5 health with Healing 3 reaches 7 and is cut back to 5. The heal line is
    /// appended to the label even when health was already full.
    /// </summary>
    private void HealPlayer()
    {
        if (playerStats.CurrentHealth < playerStats.MaxHealth)
        {
            playerStats.CurrentHealth += playerStats.Healing;
            
            if (playerStats.CurrentHealth > playerStats.MaxHealth)
            {
                playerStats.CurrentHealth = playerStats.MaxHealth;
            }
        }
        ourInfo.Text += $"Heal +{playerStats.Healing}\n";
    }

    /// <summary>
    /// Rolls a new opponent in place from the table for the player's DifficultyRating. Stat and
    /// health ranges widen as the rating rises from 0 to 5, and GD.RandRange includes both ends.
    /// </summary>
    private void InitializeEnemyStats()
    {
        switch (playerStats.DifficultyRating)
        {
            case 0:
                opponentStats.Strength = GD.RandRange(4, 9);
                opponentStats.Dexterity = GD.RandRange(4, 9);
                opponentStats.Constitution = GD.RandRange(4, 9);
                opponentStats.Intelligence = GD.RandRange(4, 9);
                opponentStats.Wisdom = GD.RandRange(4, 9);
                opponentStats.Charisma = GD.RandRange(4, 9);
                // Maximum health is set equal to the rolled health, so each opponent starts at
                // full health and its bar at 100 percent.
                opponentStats.CurrentHealth = GD.RandRange(1, 3); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;

            case 1:
                opponentStats.Strength = GD.RandRange(5, 11);
                opponentStats.Dexterity = GD.RandRange(5, 11);
                opponentStats.Constitution = GD.RandRange(5, 11);
                opponentStats.Intelligence = GD.RandRange(5, 11);
                opponentStats.Wisdom = GD.RandRange(5, 11);
                opponentStats.Charisma = GD.RandRange(5, 11);
                opponentStats.CurrentHealth = GD.RandRange(2, 6); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;

            case 2:
                opponentStats.Strength = GD.RandRange(6, 13);
                opponentStats.Dexterity = GD.RandRange(6, 13);
                opponentStats.Constitution = GD.RandRange(6, 13);
                opponentStats.Intelligence = GD.RandRange(6, 13);
                opponentStats.Wisdom = GD.RandRange(6, 13);
                opponentStats.Charisma = GD.RandRange(6, 13);
                opponentStats.CurrentHealth = GD.RandRange(3, 8); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;

            case 3:
                opponentStats.Strength = GD.RandRange(7, 15);
                opponentStats.Dexterity = GD.RandRange(7, 15);
                opponentStats.Constitution = GD.RandRange(7, 15);
                opponentStats.Intelligence = GD.RandRange(7, 15);
                opponentStats.Wisdom = GD.RandRange(7, 15);
                opponentStats.Charisma = GD.RandRange(7, 15);
                opponentStats.CurrentHealth = GD.RandRange(5, 10); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;

            case 4:
                opponentStats.Strength = GD.RandRange(8, 19);
                opponentStats.Dexterity = GD.RandRange(8, 19);
                opponentStats.Constitution = GD.RandRange(8, 19);
                opponentStats.Intelligence = GD.RandRange(8, 19);
                opponentStats.Wisdom = GD.RandRange(8, 19);
                opponentStats.Charisma = GD.RandRange(8, 19);
                opponentStats.CurrentHealth = GD.RandRange(7, 15); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;

            case 5:
                opponentStats.Strength = GD.RandRange(10, 21);
                opponentStats.Dexterity = GD.RandRange(10, 21);
                opponentStats.Constitution = GD.RandRange(10, 21);
                opponentStats.Intelligence = GD.RandRange(10, 21);
                opponentStats.Wisdom = GD.RandRange(10, 21);
                opponentStats.Charisma = GD.RandRange(10, 21);
                opponentStats.CurrentHealth = GD.RandRange(10, 20); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;

            // Reached by any rating outside 0 to 5, such as -1 after a losing streak at difficulty
            // 0.
            default:
                opponentStats.Strength = GD.RandRange(5, 15);
                opponentStats.Dexterity = GD.RandRange(5, 15);
                opponentStats.Constitution = GD.RandRange(5, 15);
                opponentStats.Intelligence = GD.RandRange(5, 15);
                opponentStats.Wisdom = GD.RandRange(5, 15);
                opponentStats.Charisma = GD.RandRange(5, 15);
                opponentStats.CurrentHealth = GD.RandRange(2, 10); 
                opponentStats.MaxHealth = opponentStats.CurrentHealth;
                break;
        }
    }


    /// <summary>
    /// Each pick handler passes the shared stats objects and a pick name. The name must match the
    /// strings compared in HandleGameOutcome and GetModifierForChoice.
    /// </summary>
    private void _on_PickRock_pressed()
    {
        HandleGameOutcome(playerStats, opponentStats, "Rock");
    }

    private void _on_PickPaper_pressed()
    {
        HandleGameOutcome(playerStats, opponentStats, "Paper");
    }

    private void _on_PickScissors_pressed()
    {
        HandleGameOutcome(playerStats, opponentStats, "Scissors");
    }

    /// <summary>
    /// Resolves one pick. The opponent's pick is random, and rock-paper-scissors only decides
    /// whether the player's d20 is rerolled with advantage or disadvantage. The higher total of
    /// roll plus stat modifier wins the round, and identical picks leave the player's plain roll in
    /// place.
    /// </summary>
    private void HandleGameOutcome(StatsController player, StatsController opponent, string playerChoice)
    {
        string opponentChoice = GetRandomChoice();


        // The opponent keeps this single roll in every case; only the player's roll can be
        // replaced below.
        int playerRoll = RollD20();
        int opponentRoll = RollD20();


        bool playerWin = false, opponentWin = false;


        // At most one of the two flags is set; with identical picks both stay false.
        if (playerChoice == "Paper" && opponentChoice == "Rock") playerWin = true;
        else if (playerChoice == "Paper" && opponentChoice == "Scissors") opponentWin = true;

        if (playerChoice == "Rock" && opponentChoice == "Scissors") playerWin = true;
        else if (playerChoice == "Rock" && opponentChoice == "Paper") opponentWin = true;

        if (playerChoice == "Scissors" && opponentChoice == "Paper") playerWin = true;
        else if (playerChoice == "Scissors" && opponentChoice == "Rock") opponentWin = true;


        if (playerWin)
        {
            playerRoll = RollD20WithAdvantage();
            ourInfo.Text += $"\n{playerChoice} beats {opponentChoice}\n";
        }
        else if (opponentWin)
        {
            playerRoll = RollD20WithDisadvantage();
            ourInfo.Text += $"\n{opponentChoice} beats {playerChoice}\n";
        }


        int playerModifier = GetModifierForChoice(player, playerChoice);
        int opponentModifier = GetModifierForChoice(opponent, opponentChoice);


        var playerResult = playerRoll + playerModifier;
        var opponentResult = opponentRoll + opponentModifier;

        OurPickSprite.Texture = (Texture2D)Godot.GD.Load("res://" + playerChoice + ".png");
        EnemyPickSprite.Texture = (Texture2D)Godot.GD.Load("res://" + opponentChoice + ".png");

        // The winner deals damage. With a modifier above 1 it is random from 1 to modifier + 1, so
        // a modifier of 3 deals 1 to 4; otherwise it is exactly 1. Equal totals are a draw with no
        // damage or score change.
        if (playerResult > opponentResult) 
        {
            ourScore++;
            if (playerModifier > 1){
                opponentStats.CurrentHealth -= GD.RandRange(1, playerModifier + 1);
            }else{
                opponentStats.CurrentHealth -= 1;
            }
            // A win raises a zero or positive streak by one but only brings a losing streak up to
            // 0. For example, 2 becomes 3, while -3 becomes -2 and is clamped to 0. Losses mirror
            // this below.
            playerStats.Streak = Math.Max(0, playerStats.Streak + 1);
        }
        else if (playerResult < opponentResult)
        {
            ourInfo.Text += $"You Lose!";
            
            opponentScore++;
            if (opponentModifier > 1){
                playerStats.CurrentHealth -= GD.RandRange(1, opponentModifier + 1);
            }else{
                playerStats.CurrentHealth -= 1;
            }
            playerStats.Streak = Math.Min(0, playerStats.Streak - 1);
        }
        else
        {
            ourInfo.Text += $"You Draw!";
        }

        // This must run before the lines below, because StartNewRound reassigns both info labels.
        // Anything appended after it is what the player sees for this round.
        StartNewRound(); // tells new round to go to next round

        ourInfo.Text += playerChoice + " \n";
        enemyInfo.Text += opponentChoice + " \n";

        // Shows each final roll and its modifier. For the player, this is the advantage or
        // disadvantage result when one applied.
        ourInfo.Text += $"{playerRoll} + {playerModifier} = {playerResult}\n";
        enemyInfo.Text += $"{opponentRoll} + {opponentModifier} = {opponentResult}\n";
        // The pick history accumulates here until the next augment choice clears it.
        Score.Text += playerChoice + " | " + opponentChoice + " \n";

    }

    private string GetRandomChoice()
    {
        string[] choices = { "Rock", "Paper", "Scissors" };
        // Returns each of the three picks with equal chance, since GD.RandRange(0, 2) includes 2.
        return choices[GD.RandRange(0, 2)];
    }

    private void InfoTextUpdate()
    {
        
    }


    /// <summary>
    /// Keeps the higher of two d20 rolls; the disadvantage version below keeps the lower.
    /// </summary>
    private int RollD20WithAdvantage()
    {
        var roll1 = RollD20();
        var roll2 = RollD20();
        return Mathf.Max(roll1, roll2);
    }


    private int RollD20WithDisadvantage()
    {
        var roll1 = RollD20();
        var roll2 = RollD20();
        return Mathf.Min(roll1, roll2);
    }


    private int RollD20()
    {
        return GD.RandRange(1, 20);
    }


    /// <summary>
    /// Combines two attribute bonuses per pick: Rock uses Strength and Constitution, Paper uses
    /// Wisdom and Intelligence, and Scissors uses Dexterity and Charisma. A stat of 15 gives 7 - 5
    /// = 2, 10 gives 0 and 6 gives -2, so Strength 15 with Constitution 10 makes Rock +2. Any other
    /// string returns 0.
    /// </summary>
    private int GetModifierForChoice(StatsController stats, string choice)
    {
        int modifier = 0;
        int strengthMod = Mathf.FloorToInt(stats.Strength / 2) - 5;    //Half of stat - 5 (half of 10) to get the bonus for the stat
        int dexterityMod = Mathf.FloorToInt(stats.Dexterity / 2) - 5;  //The Half of 10 is the base, so if your stat has a bonus it will increase, if negative it will subtract
        int constitutionMod = Mathf.FloorToInt(stats.Constitution / 2) - 5;    
        int intelligenceMod = Mathf.FloorToInt(stats.Intelligence / 2) - 5;  
        int wisdomMod = Mathf.FloorToInt(stats.Wisdom / 2) - 5;    
        int charismaMod = Mathf.FloorToInt(stats.Charisma / 2) - 5;  


        switch (choice)
        {
            case "Rock":
                modifier = strengthMod + constitutionMod;
                break;
            case "Paper":
                modifier = wisdomMod + intelligenceMod;
                break;
            case "Scissors":
                modifier = dexterityMod + charismaMod;
                break;
        }

        return modifier;
    }
    

    /// <summary>
    /// Rewrites the stats panel every frame from playerStats, so changes from augments show without
    /// an explicit update. The panel is looked up by the name "Label" each time.
    /// </summary>
    public override void _Process(double delta)
    {
        Label statsLabel = GetNode<Label>("Label");
        statsLabel.Text =  $"Player Stats:\n\n" +
                        $"Strength: {playerStats.Strength}\n" +
                        $"Dexterity: {playerStats.Dexterity}\n" +
                        $"Constitution: {playerStats.Constitution}\n" +
                        $"Intelligence: {playerStats.Intelligence}\n" +
                        $"Wisdom: {playerStats.Wisdom}\n" +
                        $"Charisma: {playerStats.Charisma}\n\n" +
                        $"Round: {currentRound}";
    }

    public override void _Input(InputEvent _event)
    {
        // Only mouse presses count; releases and buttons other than the left one do nothing.
        if (_event is InputEventMouseButton mouseEvent && mouseEvent.Pressed)
        
            switch (mouseEvent.ButtonIndex)
            {   
                case MouseButton.Left:
                    // Every left click adds a new player node to this control and plays the sound
                    // at -30 dB. The node frees itself once the sound has finished.
                    AudioStreamPlayer sound = new AudioStreamPlayer();
                    sound.Finished += sound.QueueFree;
                    sound.Stream = (AudioStream)GD.Load("res://button.mp3");
                    
                    AddChild(sound);
                    sound.Play();
                    sound.VolumeDb = -30;
                    GD.Print("Left click");
                    break;
            }
    }

    private void _on_SoundFinished()
    {
        // Frees the child node named AudioStreamPlayer.
        GetNode<AudioStreamPlayer>("AudioStreamPlayer").QueueFree();
    }

    /// <summary>
    /// Creates the stats on first use if the field is still null, so callers always receive an
    /// object.
    /// </summary>
    public StatsController GetPlayerStats()
    {
        if (playerStats == null)
        {
            playerStats = new StatsController(); 
        }
        return playerStats;
    }

    public void CloseProgram()
    {
        GetTree().Quit();
    }

    /// <summary>
    /// Ends the game. It clears the children of /root/Node2D/Control, hides the TextureRect at
    /// /root/Node2D/TextureRect, and adds one large button that shows the score and final stats. An
    /// outcome of true means a win and false a loss.
    /// </summary>
    private void GameOver(Boolean outcome)
    {
        Godot.Node controlNode = GetNodeOrNull("/root/Node2D/Control");
        if (controlNode != null)
        {
            // The count is read before the loop. QueueFree only deletes nodes at the end of the
            // frame, so the indices stay valid while the loop runs.
            int childCount = controlNode.GetChildCount();
            for (int i = 0; i < childCount; i++)
            {
                Godot.Node child = controlNode.GetChild(i);
                child.QueueFree();
            }
        }
        TextureRect healingSegments = GetNodeOrNull("/root/Node2D/TextureRect") as TextureRect;
        // The node is expected to exist, as Visible is set without a null check.
        healingSegments.Visible = false;

        endButton = new Button();
        // Pressing the end button calls CloseProgram, which quits the whole scene tree.
        endButton.Pressed += CloseProgram;
        endButton.Position = new Vector2(139.0f, 110.0f);
        endButton.Size = new Vector2(1000.0f, 500.0f);
        endButton.Text = "END GAME";
        if (outcome)
        {
            endButton.Text += $"\n\nPlayer Reached a Score of: {ourScore}\n" +
                              $"Player Stats were\n"+
                              $"STR: {playerStats.Strength}\n" +
                              $"DEX: {playerStats.Dexterity}\n" +
                              $"CON: {playerStats.Constitution}\n" +
                              $"INT: {playerStats.Intelligence}\n" +
                              $"WIS: {playerStats.Wisdom}\n" +
                              $"CHA: {playerStats.Charisma}\n\n" +
                               "Congratulations! You have Won the game.";
        }
        else if (!outcome)
        {
            endButton.Text += $"\n\nPlayer Reached a Score of: {ourScore}\n" +
                              $"Player Stats were\n" +
                              $"STR: {playerStats.Strength}\n" +
                              $"DEX: {playerStats.Dexterity}\n" +
                              $"CON: {playerStats.Constitution}\n" +
                              $"INT: {playerStats.Intelligence}\n" +
                              $"WIS: {playerStats.Wisdom}\n" +
                              $"CHA: {playerStats.Charisma}\n\n" +        
                               "You have Lost the game.";
            
        }

        AddChild(endButton);  
        

        
    }
}
