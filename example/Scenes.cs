// The scenes, built in code with the objects and Inspector values that the editor would hold.
// Art and sounds are blank placeholders with names. Build order: Menu 0, Jungle 1, Desert 2.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// Order matters: the first four names get AttackingAI and the rest AttackingBeastAI (see the
    /// animal loop in Hunt). Each name is also used to build field names, such as Zebra on
    /// AnimalSelection and GameManager, and ZebraLevels, ZebraLevel and ZebraLock on
    /// LevelSelection.
    /// </summary>
    static readonly string[] AnimalNames = { "Zebra", "Boar", "Bear", "Stag", "Lion", "Rhino", "Elephant", "Wolf" };

    /// <summary>The screen's top-level objects, in the order the host shows them; each is named as the script's field that holds it.</summary>
    public static readonly List<GameObject> Roots = new List<GameObject>();

    /// <summary>What each shown object holds, as the editor's hierarchy would (for the display only).</summary>
    public static readonly Dictionary<GameObject, List<GameObject>> Children = new Dictionary<GameObject, List<GameObject>>();

    /// <summary>
    /// Jungle and Desert share the Hunt builder, so both scenes get the same objects. Their places
    /// in the build order are 1 and 2, after Menu at 0.
    /// </summary>
    static void Register()
    {
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Jungle", Hunt);
        Engine.AddScene("Desert", Hunt);
    }

    /// <summary>
    /// Roots and Children are cleared first, so rebuilding the menu never keeps objects from an
    /// earlier scene. Every root must be created before the manager, because each one is later
    /// written into the MenuManager field with the same name.
    /// </summary>
    static void Menu()
    {
        Roots.Clear();
        Children.Clear();
        Root("MenuPanel");
        GameObject animalPanel = Root("AnimalPanel"), gunPanel = Root("GunPanel"), levelPanel = Root("LevelPanel");
        Root("LoadingPanel");
        Root("ForbiddenPanel");

        GameObject manager = new GameObject("MenuManager");
        MenuManager menu = manager.AddComponent<MenuManager>();
        AnimalSelection animals = manager.AddComponent<AnimalSelection>();
        LevelSelection levels = manager.AddComponent<LevelSelection>();
        // The animal picker's Animation and AudioSource sit on the manager object, next to the
        // three menu scripts.
        animals.Anim = manager.AddComponent<Animation>();
        animals.Audio = manager.AddComponent<AudioSource>();
        animals._LevelSelection = levels;
        // Every root, the loading and forbidden panels included, goes into the MenuManager field
        // named after it. A root with no such field would make Set fail.
        Roots.ForEach(panel => Set(menu, panel.name, panel));
        // The models are the eight animal names. Their bars are Power, Speed, Weight and
        // Complexity, and the scrollbar field is ButtonSlider.
        Picker(animals, animalPanel, AnimalNames, new[] { "Power", "Speed", "Weight", "Complexity" }, "ButtonSlider");
        foreach (string animal in AnimalNames)
        {
            GameObject panel = Child(levelPanel, animal + "Levels");
            GameObject[] buttons = new GameObject[10], locks = new GameObject[9];
            // Level buttons are stored at index level − 1 and locks at index level − 2. For
            // example, Lock 3 goes in locks[1], and level 1 has no lock. Only the Level 1 button
            // starts active.
            for (int level = 1; level <= 10; level++)
            {
                buttons[level - 1] = Child(panel, "Level " + level, level == 1);
                if (level > 1)
                {
                    locks[level - 2] = Child(panel, "Lock " + level);
                }
            }
            Set(levels, animal + "Levels", panel);
            Set(levels, animal + "Level", buttons);
            Set(levels, animal + "Lock", locks);
        }

        // The gun picker lives on the hidden GunPanel itself, unlike the animal picker, which sits
        // on the manager object.
        gunPanel.SetActive(false);
        GunSelection guns = gunPanel.AddComponent<GunSelection>();
        guns.Anim = gunPanel.AddComponent<Animation>();
        guns.Audio = gunPanel.AddComponent<AudioSource>();
        // The order of these seven names gives the index that GunSelect takes: M1911 is 0, Sniper
        // is 5 and Bow is 6.
        Picker(guns, gunPanel, new[] { "M1911", "ShortGun", "MP5", "Ak47", "M4", "Sniper", "Bow" }, new[] { "Damage", "Force", "Range", "FireRate" }, "WeaponScrol");
        guns.GunSway = new AudioClip("GunSway");
        guns.swap = new AudioClip("Swap");
    }

    /// <summary>
    /// Only GamePanel, Lookpad and PlayerWeapons start active. Every root name must match a
    /// GameManager field, because the roots are wired into those fields by name.
    /// </summary>
    static void Hunt()
    {
        Roots.Clear();
        Children.Clear();
        GameObject gamePanel = Root("GamePanel", true);
        Root("PausePanel");
        GameObject completePanel = Root("CompletePanel"), gameOverPanel = Root("GameOverPanel");
        Root("LoadingPanel");
        Root("Reviewpanel");
        Root("Lookpad", true);
        GameObject weapons = Root("PlayerWeapons", true);

        GameObject managerObject = new GameObject("GameManager");
        GameManager manager = managerObject.AddComponent<GameManager>();
        manager.Audio = managerObject.AddComponent<AudioSource>();
        manager.Audio.clip = new AudioClip("Music");
        manager.ButtonPress = new AudioClip("ButtonPress");
        manager.LevelCompleteSound = new AudioClip("LevelCompleteSound");
        manager.GameOverSound = new AudioClip("GameOverSound");
        Roots.ForEach(panel => Set(manager, panel.name, panel));
        manager.Timertext = Child(gamePanel, "Time").AddComponent<Text>();
        manager.Scoretext = Child(gamePanel, "Score").AddComponent<Text>();
        manager.AnimalRemanText = Child(gamePanel, "Kills").AddComponent<Text>();
        manager.HealthSlider = Child(gamePanel, "Health").AddComponent<Slider>();
        // The health bar starts full, with a range of 0 to 100.
        manager.HealthSlider.maxValue = 100;
        manager.HealthSlider.value = 100;
        manager.HeadShotTextLComplte = Child(completePanel, "HeadShots").AddComponent<Text>();
        manager.BodyShottextLComplete = Child(completePanel, "BodyShots").AddComponent<Text>();
        manager.ScoreTextLComlete = Child(completePanel, "Score").AddComponent<Text>();
        manager.HeadShotTextGOver = Child(gameOverPanel, "HeadShots").AddComponent<Text>();
        manager.BodyShotTextGOver = Child(gameOverPanel, "BodyShots").AddComponent<Text>();
        manager.ScoretextGOver = Child(gameOverPanel, "Score").AddComponent<Text>();

        manager.Player = new GameObject("Player") { tag = "MainCamera" };
        manager._FPSPlayer = manager.Player.AddComponent<FPSPlayer>();
        PlayerWeapons playerWeapons = weapons.AddComponent<PlayerWeapons>();
        weapons.AddComponent<GunSelected>()._PlayerWeapon = playerWeapons;
        // Two entries come before the real weapons. Because of this, menu gun g sits at index g +
        // 2: M1911 at 2, SNIPER at 7, BOW at 8. All weapon objects start inactive.
        string[] weaponNames = { "Weapon 0", "Weapon 1", "M1911", "SHORTGUN", "MP5", "AK47", "M4", "SNIPER", "BOW" };
        playerWeapons.weaponOrder = new Transform[weaponNames.Length];
        for (int i = 0; i < weaponNames.Length; i++)
        {
            GameObject weapon = Child(weapons, weaponNames[i], false);
            weapon.AddComponent<WeaponBehavior>();
            playerWeapons.weaponOrder[i] = weapon.transform;
        }
        // The player can spawn at (−3, 0, 0), (3, 0, 0) or (0, 0, 3).
        manager.PlayerSpawnpoint = new[] { Point("PlayerSpawn 1", -3, 0), Point("PlayerSpawn 2", 3, 0), Point("PlayerSpawn 3", 0, 3) };
        manager.RagdolSpawnPoint = Point("RagdollPoint", 0, 0);
        manager.PlayerRagdol = Engine.Prefab(new GameObject("PlayerRagdoll"));
        manager.Crow = new GameObject("Crow");
        manager.Crow.transform.position = new Vector3(20, 10, 0);
        manager.Crow.SetActive(false);

        // Every spawn point and waypoint lies 40 or more units from the player's points, and no
        // waypoint within 5 of an animal's spawn point, so the animals set off walking.
        manager.SpawnPoints = new GameObject[8];
        // The animal spawn points stand at x = 50, with z running from −14 to 14 in steps of 4.
        for (int i = 0; i < 8; i++)
        {
            manager.SpawnPoints[i] = Point("AnimalSpawn " + (i + 1), 50, -14 + 4 * i);
            manager.SpawnPoints[i].AddComponent<DrawGizmosRed>();
        }
        manager.OtherAnimalSpawnPoint = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The other spawn points stand at x = 60. From i = 0 to 3, z is −25, −30, 30 and 35.
            manager.OtherAnimalSpawnPoint[i] = Point("OtherSpawn " + (i + 1), 60, i < 2 ? -25 - 5 * i : 20 + 5 * i);
            manager.OtherAnimalSpawnPoint[i].AddComponent<DrawGizmosRed>();
        }
        for (int i = 0; i < 20; i++)
        {
            // The waypoints form a grid of 5 columns by 4 rows. x is 60 + 10·(i / 4) and z is −15
            // + 10·(i % 4), so W6 (i = 5) sits at (70, 0, −5).
            Point("W" + (i + 1), 60 + 10 * (i / 4), -15 + 10 * (i % 4));
        }

        // Every animal shares one ShotText prefab, one ScoreText prefab and one BloodFX prefab.
        TextMesh shotText = Engine.Prefab(new GameObject("ShotText")).AddComponent<TextMesh>();
        TextMesh scoreText = Engine.Prefab(new GameObject("ScoreText")).AddComponent<TextMesh>();
        GameObject bloodFX = Engine.Prefab(new GameObject("BloodFX"));
        // All animals share these five clips. The AI gets the first four, and AudioManager gets
        // the run, attack and walk clips.
        AudioClip[] sounds = { new AudioClip("DeathSound"), new AudioClip("RunSound"), new AudioClip("AttackSound"), new AudioClip("IdleSound"), new AudioClip("WalkSound") };
        for (int i = 0; i < AnimalNames.Length; i++)
        {
            GameObject animal = Engine.Prefab(new GameObject(AnimalNames[i]));
            // Zebra, Boar, Bear and Stag get AttackingAI. Lion, Rhino, Elephant and Wolf get
            // AttackingBeastAI.
            MonoBehaviour ai = i < 4 ? animal.AddComponent<AttackingAI>() : animal.AddComponent<AttackingBeastAI>();
            Set(ai, "agent", animal.AddComponent<NavMeshAgent>());
            Set(ai, "Anim", animal.AddComponent<Animation>());
            Set(ai, "Audio", animal.AddComponent<AudioSource>());
            animal.AddComponent<Rigidbody>();
            // This animal has two BoxColliders, and only the second is handed to the AI as its
            // head collider.
            animal.AddComponent<BoxCollider>();
            Set(ai, "HeadCollider", animal.AddComponent<BoxCollider>());
            Set(ai, "DeathSound", sounds[0]);
            Set(ai, "RunSound", sounds[1]);
            Set(ai, "AttackSound", sounds[2]);
            Set(ai, "IdleSound", sounds[3]);
            Set(ai, "WayPoints", new GameObject[20]);
            Set(ai, "ShotText", shotText);
            Set(ai, "ScoreText", scoreText);
            Set(ai, "BloodFX", bloodFX);
            AudioManager audio = animal.AddComponent<AudioManager>();
            // AudioManager reuses the animal's own AudioSource, so the clips it picks play through
            // the same source the AI uses.
            audio.Audio = animal.GetComponent<AudioSource>();
            audio.RunSound = sounds[1];
            audio.AttackSound = sounds[2];
            audio.WalkSound = sounds[4];
            Set(manager, AnimalNames[i], animal);
        }
        // Zebra is the animal to spawn until something else changes it.
        manager.AnimalToBeSpawned = manager.Zebra;
        manager.Goat = Engine.Prefab(new GameObject("Goat"));
        manager.Cow = Engine.Prefab(new GameObject("Cow"));
    }

    /// <summary>
    /// Roots keep the order in which they are created. Without an active flag, a root starts
    /// hidden.
    /// </summary>
    static GameObject Root(string name, bool active = false)
    {
        GameObject root = new GameObject(name);
        root.SetActive(active);
        Roots.Add(root);
        return root;
    }

    /// <summary>
    /// The child is not parented in the transform hierarchy. The link exists only in the Children
    /// map, and children start active unless told otherwise.
    /// </summary>
    static GameObject Child(GameObject parent, string name, bool active = true)
    {
        GameObject child = new GameObject(name);
        child.SetActive(active);
        // A parent's list is made when its first child is added.
        if (!Children.ContainsKey(parent))
        {
            Children[parent] = new List<GameObject>();
        }
        Children[parent].Add(child);
        return child;
    }

    /// <summary>A picker on its panel: a model for each name, four stat bars, the scrollbar and its arrows.</summary>
    static void Picker(MonoBehaviour picker, GameObject panel, string[] models, string[] bars, string scrollbar)
    {
        // Each model, bar and arrow is named after the picker field that receives it, so a name
        // with no matching field makes Set fail.
        foreach (string model in models)
        {
            Set(picker, model, Child(panel, model));
        }
        foreach (string bar in bars)
        {
            Set(picker, bar, Child(panel, bar).AddComponent<Image>());
        }
        Set(picker, scrollbar, Child(panel, scrollbar).AddComponent<Scrollbar>());
        Set(picker, "Previous", Child(panel, "Previous"));
        Set(picker, "Next", Child(panel, "Next"));
    }

    /// <summary>
    /// Points all lie at y = 0 and are not listed in Roots.
    /// </summary>
    static GameObject Point(string name, float x, float z)
    {
        GameObject point = new GameObject(name);
        point.transform.position = new Vector3(x, 0, z);
        return point;
    }

    /// <summary>Sets a field by its name, as the Inspector does; the AI scripts spell AttackSound in two ways.</summary>
    static void Set(object component, string field, object value)
    {
        // The lookup covers public instance fields only. If no field matches, GetField returns
        // null and the call throws. A value of the wrong type makes SetValue throw an
        // ArgumentException.
        component.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).SetValue(component, value);
    }
}
