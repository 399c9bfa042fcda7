/*
 * Holds a fixed table of 24 named stat augments and applies one to a StatsController by name.
 * ApplyAugment looks the name up in AugmentDescriptions, then ApplyAugmentFunction switches on
 * that same name to a private method that edits the six stats in place. Every augment that picks
 * stats at random numbers them 0 to 5 in the order Strength, Dexterity, Constitution,
 * Intelligence, Wisdom, Charisma. AdaptiveEvolution is the one augment that changes no stat when
 * applied: it stores a stat index and a round number, which ApplyAdaptiveEvolution and code
 * outside this class read later. The GameController reference found in _Ready is used only by that
 * case.
 */
using Godot;
using System;
using System.Linq;

public partial class AugmentsManager : Node
{
	/// <summary>
	/// Assigned in _Ready and read only when AdaptiveEvolution is applied, to get the current
	/// round.
	/// </summary>
	private GameController gameController;
	private StatsController playerStats;
	/// <summary>
	/// Augment is a struct, so a failed FirstOrDefault lookup yields a default value whose Name is
	/// null; the lookups below rely on that to detect unknown names.
	/// </summary>
	public struct Augment
	{
		public string Name;
		public string Description;
	}
	/// <summary>
	/// Stat index from 0 to 5, drawn when AdaptiveEvolution is applied; ApplyAdaptiveEvolution
	/// reads it to choose which stat to raise.
	/// </summary>
	private int randomstat;
	/// <summary>
	/// Set to the current round plus 5 when AdaptiveEvolution is applied, for example round 3 gives
	/// 8; other code reads it.
	/// </summary>
	public int round = 0;
	/// <summary>
	/// Set to true when AdaptiveEvolution is applied; nothing in this class sets it back to false.
	/// </summary>
	public bool adaptiveTrue = false;
	/// <summary>
	/// Names act as keys and must match the ApplyAugmentFunction cases exactly, since matching is
	/// case-sensitive string equality; a new entry without a matching case only logs the "not
	/// implemented" message.
	/// </summary>
	public static Augment[] AugmentDescriptions = {
			new Augment { Name = "MightyBlessing", Description = "Increases all stats by +1" },
			new Augment { Name = "SwiftStrike", Description = "Increases dexterity by +2 and strength by +2." },
			new Augment { Name = "IntellectSurge", Description = "Increases intelligence by +5 and decreases dexterity by -2." },
			new Augment { Name = "CharmingPresence", Description = "Increases charisma by +5 and decreases constitution by -2." },
			new Augment { Name = "VitalMind", Description = "Increases constitution and intelligence by +2 each." },
			new Augment { Name = "WeakeningCurse", Description = "Decreases all stats by -1." },
			new Augment { Name = "WisdomBoost", Description = "Increases intelligence and wisdom by +2 each." },
			new Augment { Name = "AgileGrace", Description = "Increases charisma and dexterity by +2 each." },
			new Augment { Name = "SturdyResolve", Description = "Increases strength and constitution by +2 each." },
			new Augment { Name = "RandomShift", Description = "Decreases a random stat by -3 and increases all other stats by +1 each." },
			new Augment { Name = "ConstitutionSync", Description = "Get Strength equal to your Constitution modifier." },
			new Augment { Name = "IntellectDrain", Description = "Lose Intelligence for every Strength above 10." },
			new Augment { Name = "UnderdogsBlessing", Description = "Get +2 to all stats for every stat under 10." },
			new Augment { Name = "DexterityMastery", Description = "If Dexterity is at least 16, set it to 20." },
			new Augment { Name = "MindOverMatter", Description = "Gain Intelligence equal to your Wisdom modifier." },
			new Augment { Name = "EnergeticVitality", Description = "Gain Constitution equal to your Dexterity modifier." },
			new Augment { Name = "LuckInfusion", Description = "Randomly increase one stat by +3 and decrease another by -2." },
			new Augment { Name = "DimensionalShift", Description = "Swap values of two random stats." },
			new Augment { Name = "ChronoBoost", Description = "Increase dexterity by +5 and decrease Constitution by -2." },
			new Augment { Name = "AstralProjection", Description = "Temporarily set all stats to 10, then set 2 stats to 20." },
			new Augment { Name = "AdaptiveEvolution", Description = "Gain +1 to a random stat every turn, stacking up to +5." },
			new Augment { Name = "QuantumFlux", Description = "Randomly increase or decrease each stat by +2 or -2." },
			new Augment { Name = "ZenFocus", Description = "Double Wisdom and halve Charisma for a serene state of mind." },
			new Augment { Name = "MirrorReality", Description = "Swap Strength with Intelligence, Constitution with Dexterity, and Wisdom with Charisma." }
		};
	/// <summary>
	/// The node must exist at this absolute scene path by the time this node is ready, or
	/// gameController will not be set.
	/// </summary>
	public override void _Ready()
	{
		gameController = GetNode<GameController>("/root/Node2D/Control");
	}

	public override void _Process(double delta)
	{
	}
	/// <summary>
	/// Static, so it needs no instance; an unknown or null name gets the fixed fallback text
	/// instead of an exception.
	/// </summary>
	public static string GetDescription(string augmentName)
	{
		 // Find the augment with the specified name
		Augment augment = AugmentDescriptions.FirstOrDefault(augment => augment.Name == augmentName);

		// Check if the augment was found
		if (augment.Name != null)
		{
			return augment.Description;
		}
		else
		{
			// Handle the case where the augment was not found
			return "Default description.";
		}
	}
	/// <summary>
	/// Failure is only logged: with null stats or an unknown name the stats stay unchanged and no
	/// exception is raised.
	/// </summary>
	public void ApplyAugment(string augment, StatsController playerStats)
	{
		// Check if the playerStats object is not null
		if (playerStats != null)
		{
			// Print the playerStats object
			GD.Print(playerStats);

			// Find the augment with the specified name
			Augment selectedAugment = AugmentDescriptions.FirstOrDefault(aug => aug.Name == augment);

			// Check if the augment was found
			if (selectedAugment.Name != null)
			{
				// Print information about the applied augment
				GD.Print($"Applying {selectedAugment.Name}: {selectedAugment.Description}");

				// Call the appropriate method to apply the augment
				ApplyAugmentFunction(playerStats, selectedAugment);
			}
			else
			{
				// Handle the case where the augment was not found
				GD.Print($"Augment {augment} not found.");
			}
		}
		else
		{
			// Handle the case where the playerStats object is null
			GD.Print("Player stats are null.");
		}
	}

	/// <summary>
	/// Every name in AugmentDescriptions has a case here, so the default branch runs only if the
	/// table gains an entry that has no case.
	/// </summary>
	private void ApplyAugmentFunction(StatsController playerStats, Augment augment)
	{
		switch (augment.Name)
		{
			case "MightyBlessing":
				ApplyMightyBlessing(playerStats);
				break;
			case "SwiftStrike":
				ApplySwiftStrike(playerStats);
				break;
			case "IntellectSurge":
				ApplyIntellectSurge(playerStats);
				break;
			case "CharmingPresence":
				ApplyCharmingPresence(playerStats);
				break;
			case "VitalMind":
				ApplyVitalMind(playerStats);
				break;
			case "WeakeningCurse":
				ApplyWeakeningCurse(playerStats);
				break;
			case "WisdomBoost":
				ApplyWisdomBoost(playerStats);
				break;
			case "AgileGrace":
				ApplyAgileGrace(playerStats);
				break;
			case "SturdyResolve":
				ApplySturdyResolve(playerStats);
				break;
			case "RandomShift":
				ApplyRandomShift(playerStats);
				break;
			case "ConstitutionSync":
				ApplyConstitutionSync(playerStats);
				break;
			case "IntellectDrain":
				ApplyIntellectDrain(playerStats);
				break;
			case "UnderdogsBlessing":
				ApplyUnderdogsBlessing(playerStats);
				break;
			case "DexterityMastery":
				ApplyDexterityMastery(playerStats);
				break;
			case "MindOverMatter":
				ApplyMindOverMatter(playerStats);
				break;
			case "EnergeticVitality":
				ApplyEnergeticVitality(playerStats);
				break;
			case "LuckInfusion":
				ApplyLuckInfusion(playerStats);
				break;
			case "DimensionalShift":
				ApplyDimensionalShift(playerStats);
				break;
			case "ChronoBoost":
				ApplyChronoBoost(playerStats);
				break;
			case "AstralProjection":
				ApplyAstralProjection(playerStats);
				break;
			// No stat changes now; the drawn index fixes which stat each later
			// ApplyAdaptiveEvolution call raises, and a second application draws a new index and
			// moves the round forward again.
			case "AdaptiveEvolution":
				adaptiveTrue = true;
				// Relies on gameController having been set in _Ready; this is the only case that
				// uses it.
				round = gameController.currentRound + 5;
				Random rnd = new Random();
				randomstat = rnd.Next(0, 6);
				break;
			case "QuantumFlux":
				ApplyQuantumFlux(playerStats);
				break;	
				
			case "ZenFocus":
				ApplyZenFocus(playerStats);
				break;
			case "MirrorReality":
				ApplyMirrorReality(playerStats);
				break;
			default:
				GD.Print($"Functionality for augment {augment.Name} not implemented.");
				break;
		}
	}
	

	/// <summary>
	/// Adds exactly +1 to each of the six stats, with no lower or upper limit.
	/// </summary>
	private void ApplyMightyBlessing(StatsController playerStats)
	{
		// Implementation for MightyBlessing
		playerStats.Strength += 1;
		playerStats.Dexterity += 1;
		playerStats.Constitution += 1;
		playerStats.Intelligence += 1;
		playerStats.Wisdom += 1;
		playerStats.Charisma += 1;
		GD.Print("Applied MightyBlessing: +1 to all stats");
	}

	private void ApplySwiftStrike(StatsController playerStats)
	{
		playerStats.Dexterity += 2;
		playerStats.Strength += 2;
		GD.Print("Applied SwiftStrike: +2 to Dexterity and +2 to Strength");
	}

	private void ApplyIntellectSurge(StatsController playerStats)
	{
		playerStats.Intelligence += 5;
		playerStats.Dexterity -= 2;
		GD.Print("Applied IntellectSurge: +5 to Intelligence and -2 to Dexterity");
	}

	private void ApplyCharmingPresence(StatsController playerStats)
	{
		playerStats.Charisma += 5;
		playerStats.Constitution -= 2;
		GD.Print("Applied CharmingPresence: +5 to Charisma and -2 to Constitution");
	}

	private void ApplyVitalMind(StatsController playerStats)
	{
		playerStats.Constitution += 2;
		playerStats.Intelligence += 2;
		GD.Print("Applied VitalMind: +2 to Constitution and Intelligence");
	}

	/// <summary>
	/// Lowers each stat by 1 with no floor, so a stat may go to zero or below.
	/// </summary>
	private void ApplyWeakeningCurse(StatsController playerStats)
	{
		playerStats.Strength -= 1;
		playerStats.Dexterity -= 1;
		playerStats.Constitution -= 1;
		playerStats.Intelligence -= 1;
		playerStats.Wisdom -= 1;
		playerStats.Charisma -= 1;
		GD.Print("Applied WeakeningCurse: -1 to all stats");
	}

	private void ApplyWisdomBoost(StatsController playerStats)
	{
		playerStats.Intelligence += 2;
		playerStats.Wisdom += 2;
		GD.Print("Applied WisdomBoost: +2 to Intelligence and Wisdom");
	}

	private void ApplyAgileGrace(StatsController playerStats)
	{
		playerStats.Charisma += 2;
		playerStats.Dexterity += 2;
		GD.Print("Applied AgileGrace: +2 to Charisma and Dexterity");
	}

	private void ApplySturdyResolve(StatsController playerStats)
	{
		playerStats.Strength += 2;
		playerStats.Constitution += 2;
		GD.Print("Applied SturdyResolve: +2 to Strength and Constitution");
	}

	/// <summary>
	/// Net effect is -3 on the chosen stat and +1 on each of the other five, so the stats' total
	/// rises by 2.
	/// </summary>
	private void ApplyRandomShift(StatsController playerStats)
	{
		
		// Decrease a random stat by -3: by 4 here, as the +1 below reaches it too
		Random rnd = new Random();
		// Next(0, 6) excludes its upper bound, so the index is 0 to 5, one for each switch case.
		int randomIndex = rnd.Next(0, 6); // There are 6 stats

		switch (randomIndex)
		{
			case 0:
				playerStats.Strength -= 4;
				break;
			case 1:
				playerStats.Dexterity -= 4;
				break;
			case 2:
				playerStats.Constitution -= 4;
				break;
			case 3:
				playerStats.Intelligence -= 4;
				break;
			case 4:
				playerStats.Wisdom -= 4;
				break;
			case 5:
				playerStats.Charisma -= 4;
				break;
		}

		// Increase all other stats by +1
		playerStats.Strength += 1;
		playerStats.Dexterity += 1;
		playerStats.Constitution += 1;
		playerStats.Intelligence += 1;
		playerStats.Wisdom += 1;
		playerStats.Charisma += 1;

		GD.Print("Applied RandomShift: -3 to a random stat and +1 to every other stat");
	}
	/// <summary>
	/// Uses the same Strength modifier formula as MindOverMatter and EnergeticVitality.
	/// </summary>
	private void ApplyConstitutionSync(StatsController playerStats)
	{
		// Gain Strength equal to your Constitution modifier
		playerStats.Strength += playerStats.Constitution / 2 - 5;
		GD.Print("Applied ConstitutionSync: Strength set to Constitution modifier.");
	}
	private void ApplyIntellectDrain(StatsController playerStats)
	{
		// Lose Intelligence for every Strength above 10
		int intelligenceLoss = Math.Max(0, playerStats.Strength - 10);
		playerStats.Intelligence -= intelligenceLoss;
		GD.Print($"Applied IntellectDrain: Lost {intelligenceLoss} Intelligence for Strength above 10.");
	}

	private void ApplyUnderdogsBlessing(StatsController playerStats)
	{
		// Get +2 to all stats for every stat under 10
		int statsBelowTen = 0;

		// All six checks read the stats before any boost is added, so raising one stat cannot
		// change the count.
		if (playerStats.Strength < 10)
			statsBelowTen++;
		if (playerStats.Dexterity < 10)
			statsBelowTen++;
		if (playerStats.Constitution < 10)
			statsBelowTen++;
		if (playerStats.Intelligence < 10)
			statsBelowTen++;
		if (playerStats.Wisdom < 10)
			statsBelowTen++;
		if (playerStats.Charisma < 10)
			statsBelowTen++;

		// Example: Strength 8 and Wisdom 9 with the rest at 10 or more gives a count of 2, so
		// every stat gains 4; with no stat under 10 the boost is 0.
		int statBoost = statsBelowTen * 2;

		playerStats.Strength += statBoost;
		playerStats.Dexterity += statBoost;
		playerStats.Constitution += statBoost;
		playerStats.Intelligence += statBoost;
		playerStats.Wisdom += statBoost;
		playerStats.Charisma += statBoost;

		GD.Print($"Applied Underdog's Blessing: +{statBoost} to all stats for every stat under 10.");
	}

	private void ApplyDexterityMastery(StatsController playerStats)
	{
		// If Dexterity is at least 16, set it to 20
		if (playerStats.Dexterity >= 16)
			playerStats.Dexterity = 20;
		GD.Print("Applied DexterityMastery: Set Dexterity to 20 if it's at least 16.");
	}

	private void ApplyMindOverMatter(StatsController playerStats)
	{
		// Gain Intelligence equal to your Wisdom modifier
		playerStats.Intelligence += playerStats.Wisdom / 2 - 5;
	}

	private void ApplyEnergeticVitality(StatsController playerStats)
	{
		// Gain Constitution equal to your Dexterity modifier
		playerStats.Constitution += playerStats.Dexterity / 2 - 5;
	}

	private void ApplyLuckInfusion(StatsController playerStats)
	{
		// Randomly increase one stat by +3 and decrease another by -2
		Random rnd = new Random();
		int statToIncrease = rnd.Next(0, 6);
		int statToDecrease;

		// Ensure we select a different stat to decrease
		do
		{
			// Redraws until the index differs from statToIncrease, so one stat is never both
			// raised and lowered; there are always five other choices, so the loop ends.
			statToDecrease = rnd.Next(0, 6);
		} while (statToDecrease == statToIncrease);

		// Increase chosen stat by +3
		switch (statToIncrease)
		{
			case 0:
				playerStats.Strength += 3;
				break;
			case 1:
				playerStats.Dexterity += 3;
				break;
			case 2:
				playerStats.Constitution += 3;
				break;
			case 3:
				playerStats.Intelligence += 3;
				break;
			case 4:
				playerStats.Wisdom += 3;
				break;
			case 5:
				playerStats.Charisma += 3;
				break;
		}

		// Decrease chosen stat by -2
		switch (statToDecrease)
		{
			case 0:
				playerStats.Strength -= 2;
				break;
			case 1:
				playerStats.Dexterity -= 2;
				break;
			case 2:
				playerStats.Constitution -= 2;
				break;
			case 3:
				playerStats.Intelligence -= 2;
				break;
			case 4:
				playerStats.Wisdom -= 2;
				break;
			case 5:
				playerStats.Charisma -= 2;
				break;
		}

		// The message shows the raw indices 0 to 5, not stat names.
		GD.Print($"Applied LuckInfusion: +3 to stat {statToIncrease} and -2 to stat {statToDecrease}.");
	}

	/// <summary>
	/// Leaves the six values the same as a set and only moves two of them between stats.
	/// </summary>
	private void ApplyDimensionalShift(StatsController playerStats)
	{
		// Swap values of two random stats
		Random rnd = new Random();
		int statOne = rnd.Next(0, 6);
		int statTwo;

		// Ensure we select a different stat
		do
		{
			statTwo = rnd.Next(0, 6);
		} while (statTwo == statOne);

		// Swap values of the two selected stats
		int temp;
		// The draw loop above makes the two indices differ, and each branch checks both orders of
		// one of the 15 unordered pairs, so exactly one branch runs; for example statOne 3 and
		// statTwo 0 swaps Strength and Intelligence.
		if (statOne==0 && statTwo==1 || statOne == 1 && statTwo == 0)
		{
			temp = playerStats.Strength;
			playerStats.Strength = playerStats.Dexterity;
			playerStats.Dexterity = temp;
		}
		else if (statOne == 0 && statTwo == 2 || statOne == 2 && statTwo == 0)
		{
			temp = playerStats.Strength;
			playerStats.Strength = playerStats.Constitution;
			playerStats.Constitution = temp;
		}
		else if (statOne == 0 && statTwo == 3 || statOne == 3 && statTwo == 0)
		{
			temp = playerStats.Strength;
			playerStats.Strength = playerStats.Intelligence;
			playerStats.Intelligence = temp;
		}
		else if (statOne == 0 && statTwo == 4 || statOne == 4 && statTwo == 0)
		{
			temp = playerStats.Strength;
			playerStats.Strength = playerStats.Wisdom;
			playerStats.Wisdom = temp;
		}
		else if (statOne == 0 && statTwo == 5 || statOne == 5 && statTwo == 0)
		{
			temp = playerStats.Strength;
			playerStats.Strength = playerStats.Charisma;
			playerStats.Charisma = temp;
		}
		else if (statOne == 1 && statTwo == 2 || statOne == 2 && statTwo == 1)
		{
			temp = playerStats.Dexterity;
			playerStats.Dexterity = playerStats.Constitution;
			playerStats.Constitution = temp;
		}
		else if (statOne == 1 && statTwo == 3 || statOne == 3 && statTwo == 1)
		{
			temp = playerStats.Dexterity;
			playerStats.Dexterity = playerStats.Intelligence;
			playerStats.Intelligence = temp;
		}
		else if (statOne == 1 && statTwo == 4 || statOne == 4 && statTwo == 1)
		{
			temp = playerStats.Dexterity;
			playerStats.Dexterity = playerStats.Wisdom;
			playerStats.Wisdom = temp;
		}
		else if (statOne == 1 && statTwo == 5 || statOne == 5 && statTwo == 1)
		{
			temp = playerStats.Dexterity;
			playerStats.Dexterity = playerStats.Charisma;
			playerStats.Charisma = temp;
		}
		else if (statOne == 2 && statTwo == 3 || statOne == 3 && statTwo == 2)
		{
			temp = playerStats.Constitution;
			playerStats.Constitution = playerStats.Intelligence;
			playerStats.Intelligence = temp;
		}
		else if (statOne == 2 && statTwo == 4 || statOne == 4 && statTwo == 2)
		{
			temp = playerStats.Constitution;
			playerStats.Constitution = playerStats.Wisdom;
			playerStats.Wisdom = temp;
		}
		else if (statOne == 2 && statTwo == 5 || statOne == 5 && statTwo == 2)
		{
			temp = playerStats.Constitution;
			playerStats.Constitution = playerStats.Charisma;
			playerStats.Charisma = temp;
		}
		else if (statOne == 3 && statTwo == 4 || statOne == 4 && statTwo == 3)
		{
			temp = playerStats.Intelligence;
			playerStats.Intelligence = playerStats.Wisdom;
			playerStats.Wisdom = temp;
		}
		else if (statOne == 3 && statTwo == 5 || statOne == 5 && statTwo == 3)
		{
			temp = playerStats.Intelligence;
			playerStats.Intelligence = playerStats.Charisma;
			playerStats.Charisma = temp;
		}
		else if (statOne == 4 && statTwo == 5 || statOne == 5 && statTwo == 4)
		{
			temp = playerStats.Wisdom;
			playerStats.Wisdom = playerStats.Charisma;
			playerStats.Charisma = temp;
		}

		GD.Print($"Applied DimensionalShift: Swapped stats {statOne} and {statTwo}.");
	}

	/// <summary>
	/// Unlike most augments here, this one and ZenFocus, MindOverMatter and EnergeticVitality print
	/// nothing.
	/// </summary>
	private void ApplyChronoBoost(StatsController playerStats)
	{
		// Increase dexterity by +5 and decrease Constitution by 2
		playerStats.Dexterity += 5;
		playerStats.Constitution -= 2;
	}
	/// <summary>
	/// All previous values are overwritten, so the result is always four stats at 10 and two at 20
	/// whatever the stats were before.
	/// </summary>
	private void ApplyAstralProjection(StatsController playerStats)
	{
		// Temporarily set all stats to 10
		playerStats.Strength = 10;
		playerStats.Dexterity = 10;
		playerStats.Constitution = 10;
		playerStats.Intelligence = 10;
		playerStats.Wisdom = 10;
		playerStats.Charisma = 10;

		// Randomly select two stats to set to 20
		Random rnd = new Random();
		int statOne = rnd.Next(0, 6);
		int statTwo;

		// Ensure we select a different stat
		do
		{
			// The do-while makes statTwo differ from statOne, so two different stats reach 20 and
			// the second switch never hits the same stat as the first.
			statTwo = rnd.Next(0, 6);
		} while (statTwo == statOne);

		// Set selected stats to 20
		switch (statOne)
		{
			case 0:
				playerStats.Strength = 20;
				break;
			case 1:
				playerStats.Dexterity = 20;
				break;
			case 2:
				playerStats.Constitution = 20;
				break;
			case 3:
				playerStats.Intelligence = 20;
				break;
			case 4:
				playerStats.Wisdom = 20;
				break;
			case 5:
				playerStats.Charisma = 20;
				break;
		}

		switch (statTwo)
		{
			case 0:
				playerStats.Strength = 20;
				break;
			case 1:
				playerStats.Dexterity = 20;
				break;
			case 2:
				playerStats.Constitution = 20;
				break;
			case 3:
				playerStats.Intelligence = 20;
				break;
			case 4:
				playerStats.Wisdom = 20;
				break;
			case 5:
				playerStats.Charisma = 20;
				break;
		}

		GD.Print($"Applied AstralProjection: Set all stats to 10, and set stats {statOne} and {statTwo} to 20.");
	}
	/// <summary>
	/// Public so code outside this class can call it; each call raises the stat chosen by
	/// randomstat by 1. Nothing here limits how many times it runs, and before AdaptiveEvolution is
	/// applied randomstat is 0, so Strength is raised.
	/// </summary>
	public void ApplyAdaptiveEvolution(StatsController playerStats)
	{
		switch (randomstat)
		{
			case 0:
				playerStats.Strength++;
				break;
			case 1:
				playerStats.Dexterity++;
				break;
			case 2:
				playerStats.Constitution++;
				break;
			case 3:
				playerStats.Intelligence++;
				break;
			case 4:
				playerStats.Wisdom++;
				break;
			case 5:
				playerStats.Charisma++;
				break;
		}
	}
	/// <summary>
	/// Each stat gets its own roll, so the total change across all six ranges from -12 to +12 in
	/// steps of 4.
	/// </summary>
	private void ApplyQuantumFlux(StatsController playerStats)
	{
		// Randomly increase or decrease each stat by +2 or -2
		Random rnd = new Random();
		for (int i = 0; i < 6; i++) // There are 6 stats
		{
			// Next(2) returns 0 or 1 with equal chance; 0 maps to +2 and 1 to -2.
			int randomModifier = rnd.Next(2) == 0 ? 2 : -2; // 50% chance for +2 or -2
			switch (i)
			{
				case 0:
					playerStats.Strength += randomModifier;
					break;
				case 1:
					playerStats.Dexterity += randomModifier;
					break;
				case 2:
					playerStats.Constitution += randomModifier;
					break;
				case 3:
					playerStats.Intelligence += randomModifier;
					break;
				case 4:
					playerStats.Wisdom += randomModifier;
					break;
				case 5:
					playerStats.Charisma += randomModifier;
					break;
			}
		}

		GD.Print("Applied QuantumFlux: Randomly increased or decreased each stat by +2 or -2.");
	}
	private void ApplyZenFocus(StatsController playerStats)
	{
		// Double Wisdom, halve Charisma
		playerStats.Wisdom *= 2;
		// Integer division drops the remainder, so Charisma 9 becomes 4; Wisdom 12 becomes 24.
		playerStats.Charisma /= 2;
	}

	/// <summary>
	/// The three pairs do not overlap, so one temp can be reused; applying this augment twice in a
	/// row restores the original stats.
	/// </summary>
	private void ApplyMirrorReality(StatsController playerStats)
	{
		// Swap stats in pairs
		int temp;
		temp = playerStats.Strength;
		playerStats.Strength = playerStats.Intelligence;
		playerStats.Intelligence = temp;

		temp = playerStats.Constitution;
		playerStats.Constitution = playerStats.Dexterity;
		playerStats.Dexterity = temp;

		temp = playerStats.Wisdom;
		playerStats.Wisdom = playerStats.Charisma;
		playerStats.Charisma = temp;

		GD.Print("Applied MirrorReality: Swapped Strength with Intelligence, Constitution with Dexterity, and Wisdom with Charisma.");
	}
}
