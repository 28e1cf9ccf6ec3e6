/*
 * Plays the two hunt scenes as a player would and checks the game's state after each action. Each
 * test opens a hunt for one animal at one level, and the level fixes the clock and the number of
 * animals as in the table in RuleTests. The test then issues script actions and timed waits by
 * name. Results are read from the scene objects, from GameManager's static counters, and from the
 * text kept in the said variables, where played sounds, ad calls and opened pages appear.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>What a player does in the hunt scenes, one test each.</summary>
public class HuntTests : GameTest
{
    [Fact]
    public void TheLevelSpawnsTheSavedAnimalAndEquipsTheSavedWeapon()
    {
        Do("AnimalSelection.SelectAnimal Zebra");
        PlayerPrefs.SetString("GUN", "SNIPER");
        Do("LevelSelection.SelectLevel 1");
        // Level 1 picks the weapon by its saved name: SNIPER stands at index 7 of the weapon list
        // built in Scenes.cs.
        Assert.Equal(7, Find<PlayerWeapons>().firstWeapon);
        Do("GameManager.Menuf", "MenuManager.PanelSelect GunPanel", "GunSelection.GunSelect 4");
        // Choosing gun 4 (M4) in the menu moves the first weapon to index 6, two places on. Bear
        // at level 4 matches that level's row (80 seconds, 3 animals, 2 goats), so TotalAnimal is
        // 3 and the clock has barely moved below 80.
        Hunt("Bear", 4);
        GameManager manager = Find<GameManager>();
        Assert.Equal(3, InPlay("Bear").Length);
        Assert.Equal(2, InPlay("Goat").Length);
        Assert.Equal(3, manager.TotalAnimal);
        Assert.True(GameManager.Timer > 79);
        Assert.Contains(manager.PlayerSpawnpoint, p => p.transform.position.Equals(manager.Player.transform.position));
        PlayerWeapons weapons = Find<PlayerWeapons>();
        Assert.Equal(6, weapons.firstWeapon);
        Assert.True(weapons.weaponOrder[6].gameObject.activeSelf);
        Assert.True(weapons.weaponOrder[6].GetComponent<WeaponBehavior>().haveWeapon);
    }

    [Fact]
    public void TheDisplayShowsTimeKillsScoreAndHealth()
    {
        // Level 4 starts at 80 seconds, so 5 seconds later the clock reads 75, shown as minutes
        // and seconds: 1 : 15. One body shot out of 3 zebras gives kills 1 / 3 and a score of 20.
        Hunt("Zebra", 4);
        Do("wait 5", "AttackingAI.BodyDeath");
        GameManager manager = Find<GameManager>();
        Assert.Equal("1 : 15", manager.Timertext.text);
        Assert.Equal("1 / 3", manager.AnimalRemanText.text);
        Assert.Equal("20", manager.Scoretext.text);
        manager._FPSPlayer.hitPoints = 55;
        // The health bar follows the player's hit points, so the test waits 0.1 seconds before
        // reading it.
        Do("wait 0.1");
        Assert.Equal(55, manager.HealthSlider.value);
    }

    [Fact]
    public void AnimalsWalkThenRunAtThePlayerAndAttackUntilItDies()
    {
        // Level 2 spawns two zebras. Their spawn points lie far from the player's, so they only
        // walk during the first second.
        Hunt("Zebra", 2);
        Do("wait 1");
        AttackingAI[] animals = InPlay("Zebra").Select(a => a.GetComponent<AttackingAI>()).ToArray();
        Assert.All(animals, a => Assert.Equal("Walk", a.Anim.playing));
        Assert.All(animals, a => Assert.True(a.PlayerDistance > 30));

        // Killing one zebra sets the survivor, at index 1, running at the player.
        Do("AttackingAI.HedDeath");
        Assert.Equal("Run", animals[1].Anim.playing);
        FPSPlayer player = Find<FPSPlayer>();
        // The test steps 0.03 seconds at a time, at most 600 times (18 seconds), until the
        // survivor switches to its attack animation. By then it must be within 10 units of the
        // player.
        for (int i = 0; i < 600 && animals[1].Anim.playing != "Attack"; i++)
        {
            Do("wait 0.03");
        }
        Assert.True(animals[1].PlayerDistance <= 10);
        float before = player.hitPoints;
        Do("wait 0.03");
        // Each attacking step of 0.03 seconds takes 0.4 hit points, about 13.3 per second. The
        // next 12 seconds would take about 160, so the player dies and the zebra returns to
        // walking.
        Assert.Equal(before - 0.4f, player.hitPoints, 3);

        Do("wait 12");
        Assert.True(GameManager.PlayerDeath);
        Assert.Equal("Walk", animals[1].Anim.playing);
    }

    [Fact]
    public void AHeadShotScoresFortyAndTheAnimalIsGoneFiveSecondsLater()
    {
        Hunt("Zebra", 2);
        // A head shot scores 40, raises AnimalKilled and HeadShots, and shows one ShotText and one
        // ScoreText.
        Do("AttackingAI.HedDeath");
        Assert.Equal(40, Find<GameManager>().Score);
        Assert.Equal((1, 1, 0), (GameManager.AnimalKilled, GameManager.HeadShots, GameManager.BodyShots));
        Assert.Equal("Head SHOT", InPlay("ShotText").Single().GetComponent<TextMesh>().text);
        Assert.Equal("+40", InPlay("ScoreText").Single().GetComponent<TextMesh>().text);
        // The dead zebra is still in play at 4.8 seconds and gone by 5.1, so it is removed at 5
        // seconds.
        Do("wait 4.8");
        Assert.Equal(2, InPlay("Zebra").Length);
        Do("wait 0.3");
        Assert.Single(InPlay("Zebra"));
    }

    [Fact]
    public void ABodyShotScoresTwenty()
    {
        // Boar is the second name, so it carries AttackingAI like Zebra. A body shot scores 20.
        Hunt("Boar", 2);
        Do("AttackingAI.BodyDeath");
        Assert.Equal(20, Find<GameManager>().Score);
        Assert.Equal((1, 0, 1), (GameManager.AnimalKilled, GameManager.HeadShots, GameManager.BodyShots));
        Assert.Equal("BODY SHOT", InPlay("ShotText").Single().GetComponent<TextMesh>().text);
    }

    [Fact]
    public void FiveHitsKillABeastAsABodyShot()
    {
        // Elephant is index 6 of the names, so it carries AttackingBeastAI. A hit count of 4
        // leaves it alive. At 5 it dies, counted as a body shot worth 20, and its AI script is
        // switched off.
        Hunt("Elephant", 2);
        Do("AttackingBeastAI.HitBody 4");
        Assert.Equal(0, GameManager.AnimalKilled);
        Do("AttackingBeastAI.HitBody 5");
        Assert.Equal((1, 1, 20), (GameManager.AnimalKilled, GameManager.BodyShots, Find<GameManager>().Score));
        Assert.False(InPlay("Elephant")[0].GetComponent<AttackingBeastAI>().enabled);
    }

    [Fact]
    public void KillingAllAnimalsCompletesTheLevelThreeSecondsLater()
    {
        // Level 2 has two zebras: a head shot (40) plus a body shot (20) makes 60. The complete
        // panel is still hidden at 2.8 seconds and shown by 3.1. The extra 3 seconds check that
        // the complete sound plays only once.
        Hunt("Zebra", 2);
        string said = Do("AttackingAI.HedDeath", "AttackingAI.BodyDeath", "wait 2.8");
        GameManager manager = Find<GameManager>();
        Assert.False(manager.CompletePanel.activeSelf);
        said += Do("wait 0.3", "wait 3");
        Assert.True(manager.CompletePanel.activeSelf);
        Assert.False(manager.GamePanel.activeSelf);
        Assert.True(manager.Reviewpanel.activeSelf);
        Assert.Matches("HEAD SHOTS : +1", manager.HeadShotTextLComplte.text);
        Assert.Matches("BODY SHOTS : +1", manager.BodyShottextLComplete.text);
        Assert.Matches("YOUR SCORE : +60", manager.ScoreTextLComlete.text);
        Assert.Single(Regex.Matches(said, "LevelCompleteSound"));
        // Winning level 2 stores 1 under ZL3.
        Assert.Equal(1, PlayerPrefs.GetInt("ZL3"));
    }

    [Fact]
    public void RunningOutOfTimeEndsTheGameAndTheAnimalsWalkAgain()
    {
        // The huge hit point count means only the clock can end the game. Level 2 gives 60
        // seconds, and 20 plus 40.5 seconds pass that.
        Hunt("Zebra", 2);
        GameManager manager = Find<GameManager>();
        manager._FPSPlayer.hitPoints = 100000;
        Do("AttackingAI.HedDeath", "wait 20");
        AttackingAI chaser = InPlay("Zebra").Single().GetComponent<AttackingAI>();
        Assert.Equal("Attack", chaser.Anim.playing);
        string said = Do("wait 40.5");
        Assert.True(manager.GameOverPanel.activeSelf);
        Assert.Matches("HEAD SHOTS : +1", manager.HeadShotTextGOver.text);
        Assert.Matches("BODY SHOTS : +0", manager.BodyShotTextGOver.text);
        Assert.Matches("YOUR SCORE : +40", manager.ScoretextGOver.text);
        Assert.Single(Regex.Matches(said, "GameOverSound"));
        Assert.Equal("Walk", chaser.Anim.playing);
    }

    [Fact]
    public void DyingHidesTheWeaponsDropsTheRagdollAndEndsTheGameThreeSecondsLater()
    {
        // Zero hit points takes effect within 0.1 seconds: the weapons hide and one ragdoll
        // appears. The game over panel waits 3 more seconds. Still having a single ragdoll
        // afterwards shows it is dropped only once.
        Hunt("Zebra", 2);
        GameManager manager = Find<GameManager>();
        manager._FPSPlayer.hitPoints = 0;
        Do("wait 0.1");
        Assert.False(manager.PlayerWeapons.activeSelf);
        Assert.Single(InPlay("PlayerRagdoll"));
        Assert.False(manager.GameOverPanel.activeSelf);
        Do("wait 3");
        Assert.True(manager.GameOverPanel.activeSelf);
        Assert.Single(InPlay("PlayerRagdoll"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeRunsItAgain()
    {
        // The clock stands still for the 5 seconds on the pause panel. After Resume and a
        // one-second wait, it must have dropped by more than a second.
        Hunt("Zebra", 1);
        Do("GameManager.GamePanelSelect PausePanel");
        GameManager manager = Find<GameManager>();
        float timer = GameManager.Timer;
        Do("wait 5");
        Assert.True(manager.PausePanel.activeSelf);
        Assert.Equal(timer, GameManager.Timer);
        Do("GameManager.Resume", "wait 1");
        Assert.True(manager.GamePanel.activeSelf);
        Assert.False(manager.PausePanel.activeSelf);
        Assert.True(GameManager.Timer < timer - 1);
    }

    [Theory]
    [InlineData("Restartf", "PauseAndExitNoButtonFnWithoutChartboost", "Jungle")]
    [InlineData("Restartpass", "LevelFailedAndClearAdsWithOutChartBoost", "Jungle")]
    [InlineData("Restartpause", "LevelFailedAndClearAdsWithOutChartBoost", "Jungle")]
    [InlineData("Menuf", "LevelFailedAndClearAdsWithOutChartBoost", "Menu")]
    [InlineData("Menupass", "LevelCompleteAndFailedAdWithChartBoost", "Menu")]
    [InlineData("Menupause", "LevelFailedAndClearAdsWithOutChartBoost", "Menu")]
    public void LeavingAPanelMakesItsAdCallAndLoadsTheSceneOrTheMenu(string button, string ad, string scene)
    {
        // Level 3 holds three zebras. Killing one first lets the restart cases check that kills go
        // back to 0 and all three zebras return.
        Hunt("Zebra", 3);
        Do("AttackingAI.HedDeath");
        GameObject loading = Find<GameManager>().LoadingPanel;
        string said = Do("GameManager." + button);
        Assert.True(loading.activeSelf);
        Assert.Contains("ad: " + ad, said);
        Assert.Equal(scene, Application.loadedLevelName);
        if (scene == "Menu")
        {
            Assert.True(Find<MenuManager>().MenuPanel.activeSelf);
        }
        else
        {
            Assert.Equal(0, GameManager.AnimalKilled);
            Assert.Equal(3, InPlay("Zebra").Length);
        }
    }

    [Fact]
    public void NextMovesStraightOnToTheFollowingLevel()
    {
        // Level 1 has a single zebra, so one head shot wins it. After 3.5 seconds, Next loads
        // level 2 of the same scene, with its two zebras.
        Hunt("Zebra", 1);
        string said = Do("AttackingAI.HedDeath", "wait 3.5", "GameManager.Next");
        Assert.Contains("ad: LevelFailedAndClearAdsWithOutChartBoost", said);
        Assert.Equal("Jungle", Application.loadedLevelName);
        Assert.Equal(2, LevelSelection.Levelno);
        Assert.Equal(2, InPlay("Zebra").Length);
    }

    [Fact]
    public void RateOpensTheStoreAddress()
    {
        Hunt("Zebra", 1);
        string said = Do("GameManager.Rate");
        Assert.Contains("plays ButtonPress once", said);
        // Rate plays the button sound once and opens the game's store page.
        Assert.Contains("open: https://play.google.com/store/apps/details?id=", said);
    }

    [Fact]
    public void AnimalSoundsPicksTheRunClip()
    {
        Hunt("Zebra", 1);
        // With Run set, AnimalSounds gives the audio source the clip named RunSound in Scenes.cs.
        Do("AttackingAI.HedDeath", "AudioManager.Run true", "AudioManager.AnimalSounds");
        Assert.Equal("RunSound", Find<AudioManager>().Audio.clip.name);
    }

    [Fact]
    public void AGizmoMarksTheSpawnPoint()
    {
        Hunt("Zebra", 1);
        string said = Do("DrawGizmosRed.OnDrawGizmos");
        // The expected line uses the position of the DrawGizmosRed that Find returns and asks for
        // a red sphere of radius 1 there.
        Assert.Contains("gizmo: " + Color.red + " sphere at " + Find<DrawGizmosRed>().transform.position + ", radius 1", said);
    }
}
