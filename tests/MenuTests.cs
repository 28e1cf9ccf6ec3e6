/*
 * Drives the Menu scene through its button actions, then checks which panels, models and bars are
 * shown and what PlayerPrefs holds. Tests that need a fresh or lasting save start the host on a
 * temporary file name. The file is deleted first so that no save exists, and the host is started
 * again on the same file to see what survives. Animal and weapon indexes follow the name lists in
 * Scenes.cs, and loaded scenes follow the build order Menu, Jungle, Desert.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What a player does in the Menu scene, one test each.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void StartShowsTheMenuWithZebraFirstAndTheSavedAnimalLater()
    {
        string prefs = Path.GetTempFileName();
        // Deleting the new temporary file means the first start finds no saved preferences, so
        // PlayCount1 reads 1.
        File.Delete(prefs);
        Host.Start(prefs);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.True(Find<MenuManager>().MenuPanel.activeSelf);
        Assert.True(Find<AnimalSelection>().Zebra.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PlayCount1"));
        Do("AnimalSelection.SelectAnimal Bear");

        // Starting again on the same file brings back the saved Bear in place of the default
        // Zebra. The file is removed afterwards.
        Host.Start(prefs);
        File.Delete(prefs);
        AnimalSelection animals = Find<AnimalSelection>();
        Assert.True(animals.Bear.activeSelf);
        Assert.False(animals.Zebra.activeSelf);
    }

    [Fact]
    public void ChoosingAnAnimalShowsItsModelBarsAndLevels()
    {
        Do("MenuManager.PanelSelect AnimalPanel", "AnimalSelection.SelectAnimal Lion");
        AnimalSelection animals = Find<AnimalSelection>();
        LevelSelection levels = Find<LevelSelection>();
        // Only Lion's model shows; it is fifth of the eight names.
        Assert.Equal(new[] { false, false, false, false, true, false, false, false },
            new[] { animals.Zebra, animals.Boar, animals.Bear, animals.Stag, animals.Lion, animals.Rhino, animals.Elephant, animals.Wolf }.Select(m => m.activeSelf));
        Assert.Equal(new[] { 1, 0.8f, 0.7f, 0.9f }, new[] { animals.Power, animals.Speed, animals.Weight, animals.Complexity }.Select(b => b.fillAmount));
        Assert.True(levels.LionLevels.activeSelf);
        Assert.False(levels.ZebraLevels.activeSelf);
        Assert.Equal("Lion", PlayerPrefs.GetString("Animal"));
        // Lion loads the Desert scene. Picking it alone sets Forbidden, as happens for every
        // animal except Zebra, Bear and Stag in RuleTests.
        Assert.Equal("Desert", AnimalSelection.LoadScene);
        Assert.True(MenuManager.Forbidden);

        // An unknown name such as Tiger changes neither the shown model nor the saved animal.
        Do("AnimalSelection.SelectAnimal Tiger");
        Assert.True(animals.Lion.activeSelf);
        Assert.Equal("Lion", PlayerPrefs.GetString("Animal"));
    }

    [Fact]
    public void ScrollingTheAnimalsMovesTheBarAndItsArrowsUpToTheEnd()
    {
        AnimalSelection animals = Find<AnimalSelection>();
        Do("MenuManager.PanelSelect AnimalPanel");
        // At the start Previous is hidden. Each Next moves the bar by 0.228, so five steps would
        // reach 1.14; the bar holds at 1 and Next hides.
        Assert.Equal((false, true), (animals.Previous.activeSelf, animals.Next.activeSelf));
        Do("AnimalSelection.animalSlider Next");
        Assert.Equal(0.228f, animals.ButtonSlider.value);
        Assert.Equal((true, true), (animals.Previous.activeSelf, animals.Next.activeSelf));
        Do("AnimalSelection.animalSlider Next", "AnimalSelection.animalSlider Next", "AnimalSelection.animalSlider Next", "AnimalSelection.animalSlider Next");
        Assert.Equal(1f, animals.ButtonSlider.value);
        Assert.Equal((true, false), (animals.Previous.activeSelf, animals.Next.activeSelf));
    }

    [Fact]
    public void ChoosingTheSniperShowsItAndSavesIt()
    {
        Do("AnimalSelection.SelectAnimal Lion", "MenuManager.PanelSelect GunPanel");
        GunSelection guns = Find<GunSelection>();
        // M1911, index 0, shows before any weapon is chosen.
        Assert.True(guns.M1911.activeSelf);
        Do("GunSelection.GunSelect 5");
        Assert.Equal(new[] { false, false, false, false, false, true, false },
            new[] { guns.M1911, guns.ShortGun, guns.MP5, guns.Ak47, guns.M4, guns.Sniper, guns.Bow }.Select(m => m.activeSelf));
        Assert.Equal(new[] { 0.9f, 0.7f, 1, 0.3f }, new[] { guns.Damage, guns.Force, guns.Range, guns.FireRate }.Select(b => b.fillAmount));
        // Index 5 is Sniper. Its index is saved under G and its name under GUN, and the
        // Lion–sniper pair is allowed.
        Assert.Equal(5, PlayerPrefs.GetInt("G"));
        Assert.Equal("SNIPER", PlayerPrefs.GetString("GUN"));
        Assert.False(MenuManager.Forbidden);

        // Index 7 lies past the seven guns, so the sniper stays shown and G keeps 5.
        Do("GunSelection.GunSelect 7");
        Assert.True(guns.Sniper.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("G"));
    }

    [Fact]
    public void TheWeaponPanelReopensOnTheSavedWeaponAtALaterStart()
    {
        string prefs = Path.GetTempFileName();
        File.Delete(prefs);
        Host.Start(prefs);
        // The Ak47 (index 3), saved on one start, is the model the weapon panel opens on at the
        // next start on the same file.
        Do("MenuManager.PanelSelect GunPanel", "GunSelection.GunSelect 3");
        Host.Start(prefs);
        File.Delete(prefs);
        Do("MenuManager.PanelSelect GunPanel");
        Assert.True(Find<GunSelection>().Ak47.activeSelf);
        Assert.False(Find<GunSelection>().M1911.activeSelf);
    }

    [Fact]
    public void ScrollingTheWeaponsAndTheSwaySound()
    {
        Do("MenuManager.PanelSelect GunPanel");
        GunSelection guns = Find<GunSelection>();
        // Each step moves the weapon bar by 0.293. Four steps (1.172) reach the end, where Next
        // hides, and four Previous steps return to the start, where Previous hides.
        Do("GunSelection.WeaponScrolButton Next");
        Assert.Equal(0.293f, guns.WeaponScrol.value);
        Assert.Equal((true, true), (guns.Previous.activeSelf, guns.Next.activeSelf));
        Do("GunSelection.WeaponScrolButton Next", "GunSelection.WeaponScrolButton Next", "GunSelection.WeaponScrolButton Next");
        Assert.Equal((true, false), (guns.Previous.activeSelf, guns.Next.activeSelf));
        Do("GunSelection.WeaponScrolButton Previous", "GunSelection.WeaponScrolButton Previous", "GunSelection.WeaponScrolButton Previous", "GunSelection.WeaponScrolButton Previous");
        Assert.Equal((false, true), (guns.Previous.activeSelf, guns.Next.activeSelf));
        Assert.Contains("plays GunSway once", Do("GunSelection.GunSwaySound"));
    }

    [Fact]
    public void EachMenuPanelShowsAlone()
    {
        MenuManager menu = Find<MenuManager>();
        GameObject[] panels = { menu.MenuPanel, menu.AnimalPanel, menu.GunPanel, menu.LevelPanel, menu.LoadingPanel, menu.ForbiddenPanel };
        // Only the first five panels are opened by name. The forbidden panel at index 5 must stay
        // hidden each time, so exactly one panel is expected to be active.
        for (int shown = 0; shown < 5; shown++)
        {
            Do("MenuManager.PanelSelect " + panels[shown].name);
            Assert.Equal(panels.Select((p, i) => i == shown), panels.Select(p => p.activeSelf));
        }
        // An unknown panel name brings up the loading panel.
        Do("MenuManager.PanelSelect ShopPanel");
        Assert.True(menu.LoadingPanel.activeSelf);
    }

    [Fact]
    public void AForbiddenPairGetsTheForbiddenPanelInsteadOfTheLevels()
    {
        // Lion with the default weapon is forbidden, so asking for the level panel shows the
        // forbidden panel instead. Choosing the sniper (5) lifts this.
        Do("AnimalSelection.SelectAnimal Lion", "MenuManager.PanelSelect GunPanel", "MenuManager.PanelSelect LevelPanel");
        MenuManager menu = Find<MenuManager>();
        Assert.True(menu.ForbiddenPanel.activeSelf);
        Assert.False(menu.LevelPanel.activeSelf);

        Do("GunSelection.GunSelect 5", "MenuManager.PanelSelect LevelPanel");
        Assert.True(menu.LevelPanel.activeSelf);
        Assert.False(menu.ForbiddenPanel.activeSelf);
    }

    [Fact]
    public void ACompletedLevelOpensTheNextOneWhenTheMenuLoadsAgain()
    {
        // After winning Stag's level 1 and returning to the menu, button 2 (StagLevel[1]) shows
        // and its lock (StagLock[0]) hides. Level 3 stays locked, and Zebra's level 2 lock stays
        // on.
        Hunt("Stag", 1);
        Do("AttackingAI.HedDeath", "wait 3.5", "GameManager.Menuf");
        LevelSelection levels = Find<LevelSelection>();
        Assert.True(levels.StagLevel[1].activeSelf);
        Assert.False(levels.StagLock[0].activeSelf);
        Assert.False(levels.StagLevel[2].activeSelf);
        Assert.True(levels.StagLock[1].activeSelf);
        Assert.True(levels.ZebraLock[0].activeSelf);
    }

    [Fact]
    public void SelectingALevelShowsLoadingAndAnAdThenLoadsTheAnimalsScene()
    {
        GameObject loading = Find<MenuManager>().LoadingPanel;
        // Wolf loads the Desert scene, with 3 stored in LevelSelection.Levelno, after the loading
        // panel and the interstitial ad call.
        string said = Do("AnimalSelection.SelectAnimal Wolf", "LevelSelection.SelectLevel 3");
        Assert.True(loading.activeSelf);
        Assert.Contains("ad: ShowAdmobInterstitial", said);
        Assert.Equal(3, LevelSelection.Levelno);
        Assert.Equal("Desert", Application.loadedLevelName);
    }

    [Fact]
    public void ALevelOutsideOneToTenShowsLoadingAndTheAdButLoadsNothing()
    {
        // Level 11 is outside 1 to 10. After the same loading panel and ad call, the Menu stays
        // loaded and Levelno stays 0.
        string said = Do("LevelSelection.SelectLevel 11");
        Assert.Contains("ad: ShowAdmobInterstitial", said);
        Assert.True(Find<MenuManager>().LoadingPanel.activeSelf);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(0, LevelSelection.Levelno);
    }

    [Fact]
    public void GoForHuntLoadsThePickedAnimalsSceneFromEitherPanel()
    {
        Do("AnimalSelection.SelectAnimal Rhino", "AnimalSelection.GoForHunt");
        Assert.Equal("Desert", Application.loadedLevelName);
        // Starting the host with no file name gives a fresh menu for the second route, which goes
        // through the gun panel.
        Host.Start(null);
        Do("AnimalSelection.SelectAnimal Lion", "MenuManager.PanelSelect GunPanel", "GunSelection.GoForHunt");
        Assert.Equal("Desert", Application.loadedLevelName);
    }
}
