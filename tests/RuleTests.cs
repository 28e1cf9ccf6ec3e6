/*
 * Checks the rules the menu and hunt actions rest on, one table or loop at a time. These are each
 * level's clock and head counts, level unlocking, weapon indexes, forbidden animal and weapon
 * pairs, the order of animal sounds, player spawn points, and how a bad action line is answered.
 * Loops go back to the menu between rounds, so each round reads a freshly loaded scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game rules that the menu and hunt actions rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void EachLevelHasItsTimeAnimalsAndBystanders()
    {
        // Row n is level n, with the columns in the order of the comment inside. For example,
        // level 8 gives 100 seconds, 7 animals, no goats or cows, and the crow.
        int[,] levels =
        {
            // time, animals, goats, cows, crow
            { 40, 1, 0, 0, 0 }, { 60, 2, 0, 0, 0 }, { 60, 3, 0, 0, 0 }, { 80, 3, 2, 0, 0 }, { 80, 4, 0, 2, 0 },
            { 80, 5, 2, 2, 0 }, { 100, 6, 2, 2, 0 }, { 100, 7, 0, 0, 1 }, { 80, 6, 2, 2, 1 }, { 100, 8, 2, 2, 1 },
        };
        for (int level = 1; level <= 10; level++)
        {
            Do("LevelSelection.SelectLevel " + level);
            GameManager manager = Find<GameManager>();
            int[] expected = Enumerable.Range(0, 5).Select(i => levels[level - 1, i]).ToArray();
            // The seen row is read in the table's column order, and TotalAnimal must equal the
            // animal column.
            int[] seen = { (int)Math.Round(GameManager.Timer), InPlay("Zebra").Length, InPlay("Goat").Length, InPlay("Cow").Length, manager.Crow.activeSelf ? 1 : 0 };
            Assert.Equal(expected, seen);
            Assert.Equal(expected[1], manager.TotalAnimal);
            Do("GameManager.Menuf");
        }
    }

    [Fact]
    public void EveryAnimalsCompletedLevelsOpenItsOwnButtons()
    {
        string[] animals = { "Zebra", "Boar", "Bear", "Stag", "Lion", "Rhino", "Elephant", "Wolf" };
        Do("LevelSelection.SelectLevel 1");
        GameManager manager = Find<GameManager>();
        foreach (string animal in animals)
        {
            // Levelno is set directly for levels 1 to 9, so each OnLevelComplete call opens the
            // level after it. Ten levels need nine unlocks.
            for (LevelSelection.Levelno = 1; LevelSelection.Levelno <= 9; LevelSelection.Levelno++)
            {
                manager.OnLevelComplete(animal);
            }
        }
        Do("GameManager.Menuf");
        LevelSelection levels = Find<LevelSelection>();
        foreach (string animal in animals)
        {
            // The fields are fetched by name, for example ZebraLevel and ZebraLock, the same names
            // Scenes.cs fills.
            GameObject[] buttons = (GameObject[])typeof(LevelSelection).GetField(animal + "Level").GetValue(levels);
            GameObject[] locks = (GameObject[])typeof(LevelSelection).GetField(animal + "Lock").GetValue(levels);
            Assert.All(buttons, b => Assert.True(b.activeSelf, animal + " " + b.name));
            Assert.All(locks, l => Assert.False(l.activeSelf, animal + " " + l.name));
        }
    }

    [Fact]
    public void EachWeaponIndexEquipsTheWeaponTwoPlacesOn()
    {
        Do("MenuManager.PanelSelect GunPanel");
        for (int gun = 0; gun <= 6; gun++)
        {
            Do("GunSelection.GunSelect " + gun, "LevelSelection.SelectLevel 1");
            PlayerWeapons weapons = Find<PlayerWeapons>();
            // Gun g equips weaponOrder[g + 2], because Weapon 0 and Weapon 1 come first. For
            // example, gun 6 equips BOW at index 8, and every other weapon stays inactive.
            Assert.Equal(gun + 2, weapons.firstWeapon);
            Assert.Equal(Enumerable.Range(0, 9).Select(i => i == gun + 2), weapons.weaponOrder.Select(w => w.gameObject.activeSelf));
            Do("GameManager.Menuf", "MenuManager.PanelSelect GunPanel");
        }
    }

    [Fact]
    public void OnlyZebraAndStagMayBeHuntedWithThePistolOrTheBow()
    {
        Do("MenuManager.PanelSelect GunPanel");
        foreach (string animal in new[] { "Zebra", "Boar", "Bear", "Stag", "Lion", "Rhino", "Elephant", "Wolf" })
        {
            Do("AnimalSelection.SelectAnimal " + animal);
            // Picking an animal alone sets Forbidden for every animal except Zebra, Bear and Stag.
            // Among guns 0, 1, 5 and 6, only 0 and 6 are then forbidden, and only for animals
            // other than Zebra and Stag.
            Assert.Equal(animal != "Zebra" && animal != "Bear" && animal != "Stag", MenuManager.Forbidden);
            foreach (int gun in new[] { 0, 1, 5, 6 })
            {
                Do("GunSelection.GunSelect " + gun);
                Assert.Equal((gun == 0 || gun == 6) && animal != "Zebra" && animal != "Stag", MenuManager.Forbidden);
            }
        }
    }

    [Fact]
    public void AnimalSoundsPrefersAttackThenRunThenWalk()
    {
        Hunt("Zebra", 1);
        Do("AttackingAI.HedDeath");
        AudioManager sounds = Find<AudioManager>();
        Do("AudioManager.AnimalSounds");
        // With no flag set, AnimalSounds leaves the clip null. Each flag added on top takes over
        // from the last: walk, then run, then attack.
        Assert.Null(sounds.Audio.clip);
        Do("AudioManager.Walk true", "AudioManager.AnimalSounds");
        Assert.Equal(sounds.WalkSound, sounds.Audio.clip);
        Do("AudioManager.Run true", "AudioManager.AnimalSounds");
        Assert.Equal(sounds.RunSound, sounds.Audio.clip);
        Do("AudioManager.Attack true", "AudioManager.AnimalSounds");
        Assert.Equal(sounds.AttackSound, sounds.Audio.clip);
    }

    [Fact]
    public void OverRepeatedStartsThePlayerStandsOnEachSpawnPoint()
    {
        Do("LevelSelection.SelectLevel 1");
        HashSet<Vector3> seen = new HashSet<Vector3>();
        // The loop restarts the level up to 60 times and stops as soon as all three spawn
        // positions have been seen.
        for (int start = 0; start < 60 && seen.Count < 3; start++)
        {
            seen.Add(Find<GameManager>().Player.transform.position);
            Do("GameManager.Restartf");
        }
        Assert.Equal(Find<GameManager>().PlayerSpawnpoint.Select(p => p.transform.position).ToHashSet(), seen);
    }

    [Fact]
    public void ALineThatNamesNoMemberOrTheWrongValueSaysSoAndChangesNothing()
    {
        Hunt("Lion", 1);
        // Lion at level 1 carries AttackingBeastAI. Each bad line must answer with the message
        // shown, and the closing checks confirm that HitBody stays 0 and the game panel still
        // shows.
        Assert.StartsWith("no script type Tiger", Do("Tiger.Roar"));
        Assert.StartsWith("no active, enabled LevelSelection", Do("LevelSelection.SelectLevel 2"));
        Assert.StartsWith("GameManager has no public method or field Roar", Do("GameManager.Roar"));
        Assert.StartsWith("AttackingBeastAI.HitBody takes one Int32 value, not 'five'", Do("AttackingBeastAI.HitBody five"));
        Assert.StartsWith("GameManager.Rate takes no value", Do("GameManager.Rate now"));
        Assert.Equal(0, Find<AttackingBeastAI>().HitBody);
        Assert.True(Find<GameManager>().GamePanel.activeSelf);
    }
}
