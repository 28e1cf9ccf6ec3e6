/*
 * Runs one hunting level. Start reads the chosen animal and the level number, spawns the targets
 * and any extra animals, places the player at a random spawn point and sets the countdown. While
 * the in-game panel is active, Update refreshes the score, timer and health each frame, then picks
 * the completion or failure screen from the kill count, the time left and the health slider. Every
 * screen change goes through GamePanelSelect, which switches panels, time scale and audio; on
 * completion it also stores an unlock flag in PlayerPrefs. Kills, shots, timer and death flags are
 * static fields, and Start resets most of them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;


public class GameManager : MonoBehaviour {

    // This is the manager of the main game Play controls everyting, even the other scripts are running through it, So this is Main/Central Manager
    // Here, all points are added, locations are determined, choices are selected etc. Its the main body/Heart of the game







    //ANIMALS
    public GameObject Zebra;
    /// <summary>
    /// The eight animal prefabs in this group are the candidates Animal() picks from by name. Goat
    /// and Cow are spawned as extra animals that do not count toward TotalAnimal. Crow is activated
    /// rather than instantiated.
    /// </summary>
    public GameObject Boar;
    public GameObject Bear;
    public GameObject Stag;
    public GameObject Lion;
    public GameObject Rhino;
    public GameObject Elephant;
    public GameObject Wolf;
    public GameObject Goat;
    public GameObject Cow;
    public GameObject Crow;
    /// <summary>
    /// Level n places its targets on SpawnPoints[0] up to SpawnPoints[TotalAnimal - 1]. Level 10
    /// therefore needs at least eight entries here.
    /// </summary>
    public GameObject[] SpawnPoints;
    /// <summary>
    /// Levels 4 and 5 use entries 0 and 1; levels 6, 7, 9 and 10 use entries 0 to 3, so four
    /// entries are needed.
    /// </summary>
    public GameObject[] OtherAnimalSpawnPoint;
    /// <summary>
    /// One entry is chosen at random in Start. The array must not be empty, because Random.Range(0,
    /// 0) returns 0 and index 0 would then be out of range.
    /// </summary>
    public GameObject[] PlayerSpawnpoint;
    /// <summary>
    /// Set by Animal() from the saved "Animal" name. If the name matches none of the eight prefabs,
    /// this keeps whatever value it already had.
    /// </summary>
    public GameObject AnimalToBeSpawned;
    /// <summary>
    /// Set per level in Start. Update compares it with AnimalKilled to detect completion, so only
    /// the AnimalToBeSpawned copies are counted here.
    /// </summary>
    public int TotalAnimal;
    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    public int AnimalRemain;
    /// <summary>
    /// Static and reset to zero in Start. The level is complete when it equals TotalAnimal while
    /// Timer is still above zero.
    /// </summary>
    public static int AnimalKilled;

    //Score
    [Header("Score")]
    public int Score;
    /// <summary>
    /// Reset to zero in Start and printed on both end panels.
    /// </summary>
    public static int HeadShots;
    public static int BodyShots;
    /// <summary>
    /// The in-game texts are refreshed every frame by ScoreDisplay. The end-panel texts are written
    /// only when GamePanelSelect opens the matching panel.
    /// </summary>
    public Text Scoretext;
    public Text AnimalRemanText;
    public Text HeadShotTextLComplte;
    public Text BodyShottextLComplete;
    public Text ScoreTextLComlete;
    public Text HeadShotTextGOver;
    public Text BodyShotTextGOver;
    public Text ScoretextGOver;
    //Timer
    [Header("Time")]
    public static float Timer;
    /// <summary>
    /// Shows the static Timer as minutes and seconds. TimerF rewrites it every frame while the game
    /// panel is active.
    /// </summary>
    public Text Timertext;

    //Health
    [Header("Health")]
    public FPSPlayer _FPSPlayer;
    /// <summary>
    /// At 0 or below, Update stops copying health and starts the GameOver coroutine.
    /// </summary>
    public Slider HealthSlider;

    //GamePanels
    [Header("Gamepanels")]
    public GameObject GamePanel;
    public GameObject PausePanel;
    public GameObject CompletePanel;
    public GameObject GameOverPanel;
    public GameObject LoadingPanel;
    /// <summary>
    /// Activated on the first completion of an even-numbered level. GamePanelSelect never
    /// deactivates it.
    /// </summary>
    public GameObject Reviewpanel;
    /// <summary>
    /// Shown only together with GamePanel.
    /// </summary>
    public GameObject Lookpad;

    /// <summary>
    /// Deactivated by GameOver at its first step. Update uses its active state to tell whether game
    /// over has already begun.
    /// </summary>
    public GameObject PlayerWeapons;
    public GameObject PlayerRagdol;
    public GameObject Player;
    /// <summary>
    /// Position and rotation at which GameOver creates the PlayerRagdol copy.
    /// </summary>
    public GameObject RagdolSpawnPoint;
    /// <summary>
    /// Both are static. OneDeath is set false and PlayerDeath true when the game-over panel opens;
    /// Start resets only PlayerDeath.
    /// </summary>
    public static bool OneDeath;
    public static bool PlayerDeath;

    //2D Sound 
    public AudioSource Audio;
    public AudioClip ButtonPress;
    public AudioClip LevelCompleteSound;
    public AudioClip GameOverSound;

    /// <summary>
    /// Starts true in Start. The first entry into the complete or game-over case clears it, so the
    /// end sound plays once and the review panel opens once, even though those cases can run again.
    /// </summary>
    public bool togel;


    void Start()
    {
        

        
        // Static counters survive a scene reload, so they are cleared here before the level
        // starts.
        togel = true;
        BodyShots = 0;
        HeadShots = 0;
        // Must run before the level switch below, which instantiates AnimalToBeSpawned.
        Animal();
        AnimalKilled = 0;
        PlayerDeath = false;
        // The same index is used for position and rotation, so the player takes on the full pose
        // of one spawn point.
        int PlayerSpawnIndex = Random.Range(0, PlayerSpawnpoint.Length);
        Player.transform.position = PlayerSpawnpoint[PlayerSpawnIndex].transform.position;
        Player.transform.rotation = PlayerSpawnpoint[PlayerSpawnIndex].transform.rotation;

        // Each level sets the countdown, the number of counted targets and the extra animals.
        // Example: level 5 gives 80 seconds, 4 targets on SpawnPoints 0 to 3, and two cows. A
        // level number outside 1 to 10 matches no case: nothing spawns and Timer keeps its earlier
        // value.
        switch (LevelSelection.Levelno)
        {
            case 1:
                Timer = 40;
                TotalAnimal = 1;
                Instantiate(AnimalToBeSpawned, SpawnPoints[0].transform.position, SpawnPoints[0].transform.rotation);
                break;
            case 2:
                Timer = 60;
                TotalAnimal = 2;
                for (int i = 0; i < 2; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                break;
            case 3:
                Timer = 60;
                TotalAnimal = 3;
                for (int i = 0; i < 3; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                break;
            case 4:
                Timer = 80;
                TotalAnimal = 3;
                for (int i = 0; i < 3; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                // These goats are extra animals; they are not added to TotalAnimal.
                Instantiate(Goat, OtherAnimalSpawnPoint[0].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[1].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                break;
            case 5:
                Timer = 80;
                TotalAnimal = 4;
                for (int i = 0; i < 4; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                Instantiate(Cow, OtherAnimalSpawnPoint[0].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Cow, OtherAnimalSpawnPoint[1].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                break;
            case 6:
                Timer = 80;
                TotalAnimal = 5;
                for (int i = 0; i < 5; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                Instantiate(Cow, OtherAnimalSpawnPoint[0].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Cow, OtherAnimalSpawnPoint[1].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                // Positions come from entries 2 and 3, while rotations are taken from entries 0
                // and 1.
                Instantiate(Goat, OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[3].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);

                break;
            case 7:
                Timer = 100;
                TotalAnimal = 6;
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                Instantiate(Cow, OtherAnimalSpawnPoint[0].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Cow, OtherAnimalSpawnPoint[1].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[3].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);

                break;
            case 8:
                Timer = 100;
                TotalAnimal = 7;
                for (int i = 0; i < 7; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                // Turns on an existing object instead of spawning a copy, so only one crow ever
                // appears.
                Crow.SetActive(true);
                break;
            case 9:
                // Level 9 has six targets, like level 7, but gets 80 seconds instead of 100.
                Timer = 80;
                TotalAnimal = 6;
                for (int i = 0; i < 6; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                Instantiate(Cow, OtherAnimalSpawnPoint[0].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Cow, OtherAnimalSpawnPoint[1].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[3].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                Crow.SetActive(true);
                break;
            case 10:
                Timer = 100;
                TotalAnimal = 8;
                for (int i = 0; i < 8; i++)
                {
                    Instantiate(AnimalToBeSpawned, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
                }
                Instantiate(Cow, OtherAnimalSpawnPoint[0].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Cow, OtherAnimalSpawnPoint[1].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[2].transform.position, OtherAnimalSpawnPoint[0].transform.rotation);
                Instantiate(Goat, OtherAnimalSpawnPoint[3].transform.position, OtherAnimalSpawnPoint[1].transform.rotation);
                Crow.SetActive(true);
                break;

            
        }
    }

    /// <summary>
    /// All checks run only while GamePanel is active. Pausing or opening any end panel therefore
    /// freezes the timer and stops the win and loss tests.
    /// </summary>
    void Update()
    {
        if (GamePanel.activeSelf)
        {
            ScoreDisplay();
            TimerF();

            // Health is copied only while the slider is above zero, so once it reaches 0 the
            // slider stays there.
            if (HealthSlider.value > 0)
            {
                Health();
            }
            // GameOver hides the weapons at once, so it starts only once.
            else if (PlayerWeapons.activeSelf)
            {
                StartCoroutine("GameOver");
            }
            // Needs every counted target killed with time still above zero. The complete panel
            // appears after the three-second wait in Complete, and GamePanel stays active until
            // then.
            if (AnimalKilled == TotalAnimal && Timer > 0)
            {
                StartCoroutine("Complete");
            }
            else if (Timer < 0 && AnimalKilled != TotalAnimal)
            {
                // Running out of time opens the game-over panel at once, with no ragdoll and no
                // delay. A Timer of exactly 0 matches neither branch.
                GamePanelSelect("GameOverPanel");
            }
        }
    }


    public void AddSccore(int newValue)
    {
        // No bounds are applied, so a negative value lowers Score.
        Score += newValue;
    }

    public void ScoreDisplay()
    {
        Scoretext.text = Score.ToString();
        // Shows kills against the level's total, for example "2 / 3" on level 3.
        AnimalRemanText.text = AnimalKilled + " / " + TotalAnimal;
    }

    void TimerF()
    {
        // Subtracts scaled frame time, so the count also stops whenever Time.timeScale is 0. Timer
        // goes below zero once time runs out.
        Timer -= Time.deltaTime;
        // Example: Timer 75.4 rounds to 75, shown as "1 : 15", and 119.6 to 120, shown as "2 : 0";
        // seconds are not zero padded.
        int roundedTimer = Mathf.RoundToInt(Timer);
        float minutes = Mathf.Floor(roundedTimer / 60f);
        float seconds = roundedTimer % 60;
        Timertext.text = minutes + " : " + seconds;
    }

    public void Health()
    {
        // Copies the player's hit points into the slider each frame while the slider is above
        // zero.
        HealthSlider.value = _FPSPlayer.hitPoints;
    }

    public void GamePanelSelect(string Panel)
    {
        // Each case sets all five panels, so exactly one is active; Lookpad is visible only with
        // GamePanel. A name that matches no case changes nothing.
        switch (Panel)
        {
            case "GamePanel":
                // Undoes the time freeze set by the pause case and restarts the source that
                // pausing stopped.
                Time.timeScale = 1;
                Audio.Play();
                GamePanel.SetActive(true);
                PausePanel.SetActive(false);
                CompletePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LoadingPanel.SetActive(false);
                Lookpad.SetActive(true);
                break;

            case "PausePanel":
                Audio.Stop();
                Audio.PlayOneShot(ButtonPress);
                // A time scale of 0 freezes the game and TimerF. Coroutines waiting on
                // WaitForSeconds also stall until it returns to 1.
                Time.timeScale = 0;
                GamePanel.SetActive(false);
                PausePanel.SetActive(true);
                CompletePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LoadingPanel.SetActive(false);
                Lookpad.SetActive(false);
                break;

            case "CompletePanel":
                if (togel == true)
                {
                    Audio.PlayOneShot(LevelCompleteSound,0.7f);
                    // Only even level numbers (2, 4, 6, 8, 10) open the review panel, and only on
                    // the first pass through this case.
                    if (LevelSelection.Levelno % 2 == 0)
                    {
                        Reviewpanel.SetActive(true);
                    }
                    togel = false;
                }
                Time.timeScale = 1;
                GamePanel.SetActive(false);
                PausePanel.SetActive(false);
                CompletePanel.SetActive(true);
                GameOverPanel.SetActive(false);
                LoadingPanel.SetActive(false);
                Lookpad.SetActive(false);
                // Runs every time this case runs, not only the first time, so the same unlock key
                // can be written again with the same value.
                OnLevelComplete(PlayerPrefs.GetString("Animal"));
                print("JORDAN");
                HeadShotTextLComplte.text = "HEAD SHOTS :          " + HeadShots;
                BodyShottextLComplete.text = "BODY SHOTS :          " + BodyShots;
                ScoreTextLComlete.text = "YOUR SCORE :          " + Score;
                break;

            case "GameOverPanel":
                if (togel == true)
                {
                    Audio.PlayOneShot(GameOverSound,0.7f);
                    togel = false;
                }
                // Game-over state is set before the panels switch. Time scale is reset to 1 so the
                // end screen runs at normal speed.
                OneDeath = false;
                PlayerDeath = true;
                Time.timeScale = 1;
                GamePanel.SetActive(false);
                PausePanel.SetActive(false);
                CompletePanel.SetActive(false);
                GameOverPanel.SetActive(true);
                LoadingPanel.SetActive(false);
                Lookpad.SetActive(false);
                HeadShotTextGOver.text = "HEAD SHOTS :                       " + HeadShots;
                BodyShotTextGOver.text = "BODY SHOTS :                       " + BodyShots;
                ScoretextGOver.text = "YOUR SCORE :                       " + Score;
                break;

            case "LoadingPanel":
                // Stopping audio and resetting time scale keeps a load started from the pause
                // panel from carrying over a frozen time scale.
                Audio.Stop();
                Time.timeScale = 1;
                GamePanel.SetActive(false);
                PausePanel.SetActive(false);
                CompletePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LoadingPanel.SetActive(true);
                Lookpad.SetActive(false);
                break;
        }
    }

    public void Restartf()
    {

        // Reloads the current scene by its build index. The ad call made here differs from the one
        // in Restartpass and Restartpause; otherwise the three handlers match.
        AdsManager.Instance.PauseAndExitNoButtonFnWithoutChartboost();
        // The loading panel is switched on before the asynchronous load starts, so it covers the
        // screen while the scene loads.
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync(Application.loadedLevel);
    }
    public void Menuf()
    {
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();

        // MenuManager.Next is set true only by Next(). Every other handler that loads the Menu
        // scene sets it false.
        MenuManager.Next = false;
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync("Menu");
    }

    public void Restartpass()
    {
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync(Application.loadedLevel);
    }
    public void Menupass()
    {

        AdsManager.Instance.LevelCompleteAndFailedAdWithChartBoost();
        MenuManager.Next = false;
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync("Menu");
    }
    public void Next()
    {
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();

        // Same steps as the other menu loads, but sets MenuManager.Next to true before the Menu
        // scene loads.
        MenuManager.Next = true;
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync("Menu");
    }

    public void Restartpause()
    {
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync(Application.loadedLevel);
    }
    public void Menupause()
    {
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        MenuManager.Next = false;
        GamePanelSelect("LoadingPanel");
        Audio.PlayOneShot(ButtonPress);
        Application.LoadLevelAsync("Menu");
    }
    public void Rate()
    {
        // Plays the click sound, then opens the game's store listing through Application.OpenURL.
        Audio.PlayOneShot(ButtonPress);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.forest.animals.hunting.sniperhunter.safari");
    }

    public void Resume()
    {
        AdsManager.Instance.PauseAndExitNoButtonFnWithoutChartboost();
        Audio.PlayOneShot(ButtonPress);
        // GamePanelSelect already sets the time scale back to 1 and restarts the audio source.
        GamePanelSelect("GamePanel");
        Time.timeScale = 1;
    }

    public void Animal()
    {
        // Compares the saved name against eight exact, case-sensitive strings, reading PlayerPrefs
        // again in each test. The first match sets the prefab.
        if (PlayerPrefs.GetString("Animal") == "Zebra")
        {
            AnimalToBeSpawned = Zebra;
        }
        else if (PlayerPrefs.GetString("Animal") == "Boar")
        {
            AnimalToBeSpawned = Boar;
        }
        else if (PlayerPrefs.GetString("Animal") == "Bear")
        {
            AnimalToBeSpawned = Bear;
        }
        else if (PlayerPrefs.GetString("Animal") == "Stag")
        {
            AnimalToBeSpawned = Stag;
        }
        else if (PlayerPrefs.GetString("Animal") == "Lion")
        {
            AnimalToBeSpawned = Lion;
        }
        else if (PlayerPrefs.GetString("Animal") == "Rhino")
        {
            AnimalToBeSpawned = Rhino;
        }
        else if (PlayerPrefs.GetString("Animal") == "Elephant")
        {
            AnimalToBeSpawned = Elephant;
        }
        else if (PlayerPrefs.GetString("Animal") == "Wolf")
        {
            AnimalToBeSpawned = Wolf;
        }
    }

    public void OnLevelComplete(string AnimalSelected)
    {

        // For the selected animal, sets the unlock key for level Levelno + 1 to 1. Key prefixes
        // are ZL, BORL, BRL, STL, LNL, RNL, ELL and WFL. Example: Bear finished on level 3 writes
        // BRL4 = 1. Level 10, any other level number, or an unknown animal name writes nothing.
        switch (AnimalSelected)
        {
            case "Zebra":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("ZL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("ZL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("ZL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("ZL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("ZL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("ZL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("ZL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("ZL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("ZL10", 1);

                }

                break;
            case "Boar":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("BORL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("BORL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("BORL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("BORL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("BORL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("BORL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("BORL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("BORL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("BORL10", 1);

                }

                break;
            case "Bear":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("BRL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("BRL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("BRL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("BRL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("BRL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("BRL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("BRL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("BRL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("BRL10", 1);

                }

                break;
            case "Stag":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("STL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("STL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("STL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("STL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("STL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("STL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("STL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("STL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("STL10", 1);

                }
                break;
            case "Lion":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("LNL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("LNL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("LNL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("LNL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("LNL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("LNL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("LNL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("LNL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("LNL10", 1);

                }
                break;
            case "Rhino":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("RNL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("RNL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("RNL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("RNL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("RNL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("RNL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("RNL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("RNL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("RNL10", 1);

                }
                break;
            case "Elephant":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("ELL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("ELL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("ELL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("ELL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("ELL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("ELL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("ELL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("ELL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("ELL10", 1);

                }
                break;
            case "Wolf":
                if (LevelSelection.Levelno == 1)
                {
                    PlayerPrefs.SetInt("WFL2", 1);

                }
                else if (LevelSelection.Levelno == 2)
                {
                    PlayerPrefs.SetInt("WFL3", 1);

                }
                else if (LevelSelection.Levelno == 3)
                {
                    PlayerPrefs.SetInt("WFL4", 1);

                }
                else if (LevelSelection.Levelno == 4)
                {
                    PlayerPrefs.SetInt("WFL5", 1);

                }
                else if (LevelSelection.Levelno == 5)
                {
                    PlayerPrefs.SetInt("WFL6", 1);

                }
                else if (LevelSelection.Levelno == 6)
                {
                    PlayerPrefs.SetInt("WFL7", 1);

                }
                else if (LevelSelection.Levelno == 7)
                {
                    PlayerPrefs.SetInt("WFL8", 1);

                }
                else if (LevelSelection.Levelno == 8)
                {
                    PlayerPrefs.SetInt("WFL9", 1);

                }
                else if (LevelSelection.Levelno == 9)
                {
                    PlayerPrefs.SetInt("WFL10", 1);

                }
                break;
        }
    }


    IEnumerator GameOver()
    {
        // Runs before the yield, so it takes effect in the same frame the coroutine starts. The
        // ragdoll copy appears at RagdolSpawnPoint at that moment.
        PlayerWeapons.SetActive(false);
        Instantiate(PlayerRagdol, RagdolSpawnPoint.transform.position, RagdolSpawnPoint.transform.rotation);
        // Scaled seconds, so a time scale of 0 would stretch this wait.
        yield return new WaitForSeconds(3);
        GamePanelSelect("GameOverPanel");

    }

    IEnumerator Complete()
    {
        // Gives three seconds of scaled time before the complete panel replaces the game panel.
        yield return new WaitForSeconds(3f);
        GamePanelSelect("CompletePanel");
    }
}
