/*
 * Runs a level-select menu for eight animals. On Start, LevelLocking reads one PlayerPrefs flag
 * per level, from level 2 to 10, for each animal. Where the flag equals 1, it shows that level's
 * object and hides the lock over it. The eight *LevelSelection methods choose which animal's level
 * container is visible. SelectLevel shows the loading panel, requests an interstitial ad, stores
 * the picked number in the static Levelno, and starts an asynchronous load of the scene named by
 * AnimalSelection.LoadScene.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// These are the per-animal containers. Each *LevelSelection method activates one of them and
    /// deactivates the other seven.
    /// </summary>
    public GameObject ZebraLevels, BoarLevels, BearLevels,StagLevels,LionLevels,RhinoLevels,ElephantLevels,WolfLevels;
    /// <summary>
    /// It is static, so it keeps its value across the scene load that SelectLevel starts. It is 0
    /// until a level is picked and is never written to PlayerPrefs.
    /// </summary>
    public static int Levelno=0;

    /// <summary>
    /// Each animal's Level and Lock arrays are indexed one apart. Level[k] pairs with Lock[k-1] and
    /// with the flag key ending in k+1, for k from 1 to 9. So every Level array needs at least 10
    /// entries and every Lock array at least 9, and Level[0] is never touched here.
    /// </summary>
    [Header("ZebraLevels")]
    public GameObject[] ZebraLevel;
    public GameObject[] ZebraLock;
    [Header("BoarLevels")]
    public GameObject[] BoarLevel;
    public GameObject[] BoarLock;
    [Header("BearLevels")]
    public GameObject[] BearLevel;
    public GameObject[] BearLock;
    [Header("StagLevels")]
    public GameObject[] StagLevel;
    public GameObject[] StagLock;
    [Header("LionLevels")]
    public GameObject[] LionLevel;
    public GameObject[] LionLock;
    [Header("RhinoLevels")]
    public GameObject[] RhinoLevel;
    public GameObject[] RhinoLock;
    [Header("ElephantLevels")]
    public GameObject[] ElephantLevel;
    public GameObject[] ElephantLock;
    [Header("WolfLevels")]
    public GameObject[] WolfLevel;
    public GameObject[] WolfLock;



    // Use this for initialization
    void Start()
    {
        // Lock state is computed once, when this component starts. Flags saved later in the same
        // scene don't show until LevelLocking runs again.
        LevelLocking();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This is eight blocks of nine checks, one block per animal, each with its own key prefix: ZL,
    /// BORL, BRL, STL, LNL, RNL, ELL and WFL, followed by the level number 2 to 10. Each check
    /// stands alone, so a level 5 flag unlocks level 5 even if the level 3 flag is 0. An index past
    /// an array's end throws and stops the remaining checks.
    /// </summary>
    public void LevelLocking()
    {
       
        // GetInt returns 0 for a missing key, so a level stays locked until exactly 1 is stored.
        // Any other number, such as 2, also counts as locked.
        if (PlayerPrefs.GetInt("ZL2") == 1)
        {
            ZebraLevel[1].SetActive(true);
            ZebraLock[0].SetActive(false);
        }
        else
        {
            // The locked branch only turns the lock on. It leaves ZebraLevel[1] in whatever active
            // state the scene gave it.
            ZebraLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ZL3") == 1)
        {
            ZebraLevel[2].SetActive(true);
            ZebraLock[1].SetActive(false);
        }
        else
        {
            ZebraLock[1].SetActive(true);
        }
        // For example, "ZL4" = 1 shows ZebraLevel[3] and hides ZebraLock[2], which are the fourth
        // level object and the third lock.
        if (PlayerPrefs.GetInt("ZL4") == 1)
        {
            ZebraLevel[3].SetActive(true);
            ZebraLock[2].SetActive(false);
        }
        else
        {
            ZebraLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ZL5") == 1)
        {
            ZebraLevel[4].SetActive(true);
            ZebraLock[3].SetActive(false);
        }
        else
        {
            ZebraLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ZL6") == 1)
        {
            ZebraLevel[5].SetActive(true);
            ZebraLock[4].SetActive(false);
        }
        else
        {
            ZebraLock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ZL7") == 1)
        {
            ZebraLevel[6].SetActive(true);
            ZebraLock[5].SetActive(false);
        }
        else
        {
            ZebraLock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ZL8") == 1)
        {
            ZebraLevel[7].SetActive(true);
            ZebraLock[6].SetActive(false);
        }
        else
        {
            ZebraLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ZL9") == 1)
        {
            ZebraLevel[8].SetActive(true);
            ZebraLock[7].SetActive(false);
        }
        else
        {
            ZebraLock[7].SetActive(true);
        }
        // "ZL10" reads the highest indexes used, ZebraLevel[9] and ZebraLock[8].
        if (PlayerPrefs.GetInt("ZL10") == 1)
        {
            ZebraLevel[9].SetActive(true);
            ZebraLock[8].SetActive(false);
        }
        else
        {
            ZebraLock[8].SetActive(true);
        }

        // Boar keys start with "BORL", not "BRL", which is Bear's prefix. The strings must match
        // the code that stores them, case included.
        if (PlayerPrefs.GetInt("BORL2") == 1)
        {
            BoarLevel[1].SetActive(true);
            BoarLock[0].SetActive(false);
        }
        else
        {
            BoarLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BORL3") == 1)
        {
            BoarLevel[2].SetActive(true);
            BoarLock[1].SetActive(false);
        }
        else
        {
            BoarLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BORL4") == 1)
        {
            BoarLevel[3].SetActive(true);
            BoarLock[2].SetActive(false);
        }
        else
        {
            BoarLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BORL5") == 1)
        {
            BoarLevel[4].SetActive(true);
            BoarLock[3].SetActive(false);
        }
        else
        {
            BoarLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BORL6") == 1)
        {
            BoarLevel[5].SetActive(true);
            BoarLock[4].SetActive(false);
        }
        else
        {
            BoarLock[4].SetActive(true);
        }
        // For example, "BORL7" = 1 shows BoarLevel[6] and hides BoarLock[5].
        if (PlayerPrefs.GetInt("BORL7") == 1)
        {
            BoarLevel[6].SetActive(true);
            BoarLock[5].SetActive(false);
        }
        else
        {
            BoarLock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BORL8") == 1)
        {
            BoarLevel[7].SetActive(true);
            BoarLock[6].SetActive(false);
        }
        else
        {
            BoarLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BORL9") == 1)
        {
            BoarLevel[8].SetActive(true);
            BoarLock[7].SetActive(false);
        }
        else
        {
            BoarLock[7].SetActive(true);
        }
        // Level 10 of Boar uses BoarLevel[9] and BoarLock[8], the last pair read for this animal.
        if (PlayerPrefs.GetInt("BORL10") == 1)
        {
            BoarLevel[9].SetActive(true);
            BoarLock[8].SetActive(false);
        }
        else
        {
            BoarLock[8].SetActive(true);
        }
        
        //Bear

        if (PlayerPrefs.GetInt("BRL2") == 1)
        {
            // "BRL2" unlocks BearLevel[1] and hides BearLock[0], with the same one-apart pairing
            // as the other animals.
            BearLevel[1].SetActive(true);
            BearLock[0].SetActive(false);

        }
        else
        {
            BearLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL3") == 1)
        {
            BearLevel[2].SetActive(true);
            BearLock[1].SetActive(false);

        }
        else
        {
            BearLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL4") == 1)
        {
            BearLevel[3].SetActive(true);
            BearLock[2].SetActive(false);

        }
        else
        {
            BearLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL5") == 1)
        {
            BearLevel[4].SetActive(true);
            BearLock[3].SetActive(false);

        }
        else
        {
            BearLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL6") == 1)
        {
            BearLevel[5].SetActive(true);
            BearLock[4].SetActive(false);

        }
        else
        {
            BearLock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL7") == 1)
        {
            BearLevel[6].SetActive(true);
            BearLock[5].SetActive(false);

        }
        else
        {
            BearLock[5].SetActive(true);
        }
        // For example, "BRL8" maps to BearLevel[7] and BearLock[6].
        if (PlayerPrefs.GetInt("BRL8") == 1)
        {
            BearLevel[7].SetActive(true);
            BearLock[6].SetActive(false);

        }
        else
        {
            BearLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL9") == 1)
        {
            BearLevel[8].SetActive(true);
            BearLock[7].SetActive(false);

        }
        else
        {
            BearLock[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("BRL10") == 1)
        {
            BearLevel[9].SetActive(true);
            BearLock[8].SetActive(false);

        }
        else
        {
            BearLock[8].SetActive(true);
        }

        //Stag

        if (PlayerPrefs.GetInt("STL2") == 1)
        {
            // Stag keys run from "STL2" to "STL10", and "STL2" unlocks StagLevel[1] and hides
            // StagLock[0].
            StagLevel[1].SetActive(true);
            StagLock[0].SetActive(false);
        }
        else
        {
            StagLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("STL3") == 1)
        {
            StagLevel[2].SetActive(true);
            StagLock[1].SetActive(false);
        }
        else
        {
            StagLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("STL4") == 1)
        {
            StagLevel[3].SetActive(true);
            StagLock[2].SetActive(false);
        }
        else
        {
            StagLock[2].SetActive(true);
        }
        // From here the Stag blocks follow the same pattern as above; "STL5" maps to StagLevel[4]
        // and StagLock[3].
        if (PlayerPrefs.GetInt("STL5") == 1)
        {
            StagLevel[4].SetActive(true);
            StagLock[3].SetActive(false);

        }
        else
        {
            StagLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("STL6") == 1)
        {
            StagLevel[5].SetActive(true);
            StagLock[4].SetActive(false);

        }
        else
        {
            StagLock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("STL7") == 1)
        {
            StagLevel[6].SetActive(true);
            StagLock[5].SetActive(false);

        }
        else
        {
            StagLock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("STL8") == 1)
        {
            StagLevel[7].SetActive(true);
            StagLock[6].SetActive(false);

        }
        else
        {
            StagLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("STL9") == 1)
        {
            StagLevel[8].SetActive(true);
            StagLock[7].SetActive(false);

        }
        else
        {
            StagLock[7].SetActive(true);
        }
        // "STL10" is the last Stag check and reads StagLevel[9] and StagLock[8].
        if (PlayerPrefs.GetInt("STL10") == 1)
        {
            StagLevel[9].SetActive(true);
            StagLock[8].SetActive(false);

        }
        else
        {
            StagLock[8].SetActive(true);
        }

        //Lion
        if (PlayerPrefs.GetInt("LNL2") == 1)
        {
            // Lion keys run from "LNL2" to "LNL10", and "LNL2" controls LionLevel[1] and
            // LionLock[0].
            LionLevel[1].SetActive(true);
            LionLock[0].SetActive(false);
        }
        else
        {
            LionLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL3") == 1)
        {
            LionLevel[2].SetActive(true);
            LionLock[1].SetActive(false);
        }
        else
        {
            LionLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL4") == 1)
        {
            LionLevel[3].SetActive(true);
            LionLock[2].SetActive(false);
        }
        else
        {
            LionLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL5") == 1)
        {
            LionLevel[4].SetActive(true);
            LionLock[3].SetActive(false);

        }
        else
        {
            LionLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL6") == 1)
        {
            LionLevel[5].SetActive(true);
            LionLock[4].SetActive(false);

        }
        else
        {
            LionLock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL7") == 1)
        {
            LionLevel[6].SetActive(true);
            LionLock[5].SetActive(false);

        }
        else
        {
            LionLock[5].SetActive(true);
        }
        // For example, "LNL8" = 1 shows LionLevel[7] and hides LionLock[6]. Any other value shows
        // LionLock[6] only.
        if (PlayerPrefs.GetInt("LNL8") == 1)
        {
            LionLevel[7].SetActive(true);
            LionLock[6].SetActive(false);

        }
        else
        {
            LionLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL9") == 1)
        {
            LionLevel[8].SetActive(true);
            LionLock[7].SetActive(false);

        }
        else
        {
            LionLock[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LNL10") == 1)
        {
            LionLevel[9].SetActive(true);
            LionLock[8].SetActive(false);

        }
        else
        {
            LionLock[8].SetActive(true);
        }

        //Rhino
        if (PlayerPrefs.GetInt("RNL2") == 1)
        {
            // Rhino keys use "RNL", one letter away from Lion's "LNL", and "RNL2" controls
            // RhinoLevel[1] and RhinoLock[0].
            RhinoLevel[1].SetActive(true);
            RhinoLock[0].SetActive(false);
        }
        else
        {
            RhinoLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL3") == 1)
        {
            RhinoLevel[2].SetActive(true);
            RhinoLock[1].SetActive(false);
        }
        else
        {
            RhinoLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL4") == 1)
        {
            RhinoLevel[3].SetActive(true);
            RhinoLock[2].SetActive(false);
        }
        else
        {
            RhinoLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL5") == 1)
        {
            RhinoLevel[4].SetActive(true);
            RhinoLock[3].SetActive(false);

        }
        else
        {
            RhinoLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL6") == 1)
        {
            RhinoLevel[5].SetActive(true);
            RhinoLock[4].SetActive(false);

        }
        else
        {
            RhinoLock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL7") == 1)
        {
            RhinoLevel[6].SetActive(true);
            RhinoLock[5].SetActive(false);

        }
        else
        {
            RhinoLock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL8") == 1)
        {
            RhinoLevel[7].SetActive(true);
            RhinoLock[6].SetActive(false);

        }
        else
        {
            RhinoLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("RNL9") == 1)
        {
            RhinoLevel[8].SetActive(true);
            RhinoLock[7].SetActive(false);

        }
        else
        {
            RhinoLock[7].SetActive(true);
        }
        // "RNL10" reads RhinoLevel[9] and RhinoLock[8], the highest Rhino indexes.
        if (PlayerPrefs.GetInt("RNL10") == 1)
        {
            RhinoLevel[9].SetActive(true);
            RhinoLock[8].SetActive(false);

        }
        else
        {
            RhinoLock[8].SetActive(true);
        }

        //Elephant

        if (PlayerPrefs.GetInt("ELL2") == 1)
        {
            // Elephant keys run from "ELL2" to "ELL10", and "ELL2" controls ElephantLevel[1] and
            // ElephantLock[0].
            ElephantLevel[1].SetActive(true);
            ElephantLock[0].SetActive(false);
        }
        else
        {
            ElephantLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL3") == 1)
        {
            ElephantLevel[2].SetActive(true);
            ElephantLock[1].SetActive(false);
        }
        else
        {
            ElephantLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL4") == 1)
        {
            ElephantLevel[3].SetActive(true);
            ElephantLock[2].SetActive(false);
        }
        else
        {
            ElephantLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL5") == 1)
        {
            ElephantLevel[4].SetActive(true);
            ElephantLock[3].SetActive(false);

        }
        else
        {
            ElephantLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL6") == 1)
        {
            ElephantLevel[5].SetActive(true);
            ElephantLock[4].SetActive(false);

        }
        else
        {
            ElephantLock[4].SetActive(true);
        }
        // For example, "ELL7" = 1 shows ElephantLevel[6] and hides ElephantLock[5].
        if (PlayerPrefs.GetInt("ELL7") == 1)
        {
            ElephantLevel[6].SetActive(true);
            ElephantLock[5].SetActive(false);

        }
        else
        {
            ElephantLock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL8") == 1)
        {
            ElephantLevel[7].SetActive(true);
            ElephantLock[6].SetActive(false);

        }
        else
        {
            ElephantLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL9") == 1)
        {
            ElephantLevel[8].SetActive(true);
            ElephantLock[7].SetActive(false);

        }
        else
        {
            ElephantLock[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ELL10") == 1)
        {
            ElephantLevel[9].SetActive(true);
            ElephantLock[8].SetActive(false);

        }
        else
        {
            ElephantLock[8].SetActive(true);
        }

        //Wolf

        if (PlayerPrefs.GetInt("WFL2") == 1)
        {
            // Wolf is the last block, with keys "WFL2" to "WFL10". "WFL2" controls WolfLevel[1]
            // and WolfLock[0].
            WolfLevel[1].SetActive(true);
            WolfLock[0].SetActive(false);
        }
        else
        {
            WolfLock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL3") == 1)
        {
            WolfLevel[2].SetActive(true);
            WolfLock[1].SetActive(false);
        }
        else
        {
            WolfLock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL4") == 1)
        {
            WolfLevel[3].SetActive(true);
            WolfLock[2].SetActive(false);
        }
        else
        {
            WolfLock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL5") == 1)
        {
            WolfLevel[4].SetActive(true);
            WolfLock[3].SetActive(false);

        }
        else
        {
            WolfLock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL6") == 1)
        {
            WolfLevel[5].SetActive(true);
            WolfLock[4].SetActive(false);

        }
        else
        {
            WolfLock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL7") == 1)
        {
            WolfLevel[6].SetActive(true);
            WolfLock[5].SetActive(false);

        }
        else
        {
            WolfLock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL8") == 1)
        {
            WolfLevel[7].SetActive(true);
            WolfLock[6].SetActive(false);

        }
        else
        {
            WolfLock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("WFL9") == 1)
        {
            WolfLevel[8].SetActive(true);
            WolfLock[7].SetActive(false);

        }
        else
        {
            WolfLock[7].SetActive(true);
        }
        // "WFL10" reads WolfLevel[9] and WolfLock[8]. It is the final check, so it runs only if no
        // earlier line threw.
        if (PlayerPrefs.GetInt("WFL10") == 1)
        {
            WolfLevel[9].SetActive(true);
            WolfLock[8].SetActive(false);

        }
        else
        {
            WolfLock[8].SetActive(true);
        }

    }

    /// <summary>
    /// After any of these eight methods, only the named animal's container is active, whatever was
    /// shown before.
    /// </summary>
    public void ZebraLevelSelection()
    {
        ZebraLevels.SetActive(true);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(false);
        StagLevels.SetActive(false);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(false);
    }
    public void BoarLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(true);
        BearLevels.SetActive(false);
        StagLevels.SetActive(false);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(false);
    }
    /// <summary>
    /// The Bear container is the only one left active by this method.
    /// </summary>
    public void BearLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(true);
        StagLevels.SetActive(false);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(false);
    }
    public void StagLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(false);
        StagLevels.SetActive(true);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(false);
    }
    public void LionLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(false);
        StagLevels.SetActive(false);
        LionLevels.SetActive(true);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(false);
    }
    /// <summary>
    /// The name is spelled as shown, so UI events bound to it must use "RhinorLevelSelection".
    /// </summary>
    public void RhinorLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(false);
        StagLevels.SetActive(false);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(true);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(false);
    }
    public void ElephantLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(false);
        StagLevels.SetActive(false);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(true);
        WolfLevels.SetActive(false);
    }
    /// <summary>
    /// Wolf is the last of the eight containers, and this method leaves only WolfLevels active.
    /// </summary>
    public void WolfLevelSelection()
    {
        ZebraLevels.SetActive(false);
        BoarLevels.SetActive(false);
        BearLevels.SetActive(false);
        StagLevels.SetActive(false);
        LionLevels.SetActive(false);
        RhinoLevels.SetActive(false);
        ElephantLevels.SetActive(false);
        WolfLevels.SetActive(true);
    }

    /// <summary>
    /// LevelSelected is the 1-based level number, from 1 to 10, matching the level-2-to-10 flags
    /// checked in LevelLocking plus level 1.
    /// </summary>
    public void SelectLevel(int LevelSelected)
    {
        // This needs a MenuManager on the same GameObject. The loading panel is shown before the
        // ad request and before the scene load starts.
        GetComponent<MenuManager>().PanelSelect("LoadingPanel");
        // The ad is requested for any argument, even one that matches no case below.
        AdsManager.Instance.ShowAdmobInterstitial();
        // Values 1 to 10 all do the same thing. Anything else matches no case, so Levelno keeps
        // its old value and no scene loads, though the panel and ad above have already run.
        switch (LevelSelected)
        {
            case 1:
                // For example, SelectLevel(3) sets Levelno to 3 before the load starts, so the new
                // scene starts with Levelno equal to 3.
                Levelno = LevelSelected;
                // Every level loads the same scene, AnimalSelection.LoadScene, and levels differ
                // only through Levelno. The returned AsyncOperation is not kept.
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 2:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 3:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 4:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 5:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 6:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 7:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 8:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 9:
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
            case 10:
                // Level 10 is the highest value handled and pairs with the "...L10" flags read in
                // LevelLocking.
                Levelno = LevelSelected;
                Application.LoadLevelAsync(AnimalSelection.LoadScene);
                break;
        }
    }
}
