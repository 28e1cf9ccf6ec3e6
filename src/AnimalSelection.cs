/*
 * Drives an animal picker screen. SelectAnimal shows one of eight animal models, fills four stat
 * bars, saves the choice in PlayerPrefs and asks LevelSelection for that animal's levels;
 * GoForHunt then loads the scene it chose. Start restores the last pick, or Zebra on the first
 * run. Update and animalSlider share ButtonSlider: the buttons move its value in fixed steps, and
 * Update hides Next or Previous at either end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimalSelection : MonoBehaviour
{

    public Animation Anim;
    public GameObject Zebra, Boar, Bear, Stag, Lion, Rhino, Elephant, Wolf;
    public AudioSource Audio;
    public Image Power, Speed, Weight, Complexity;
    public Scrollbar ButtonSlider;
    public LevelSelection _LevelSelection;
    public GameObject Next, Previous;
    static Dictionary<string, int> bd;
    /// <summary>
    /// Static, so the scene name set by SelectAnimal stays readable by GoForHunt and by other
    /// classes until another pick replaces it.
    /// </summary>
    public static string LoadScene;
    // Use this for initialization
    void Start()
    {

        // Read from this same GameObject. Every case in SelectAnimal calls into it, so it must be
        // fetched before the first SelectAnimal call below.
        _LevelSelection = GetComponent<LevelSelection>();

        // PlayCount1 is 0 only before the first run. Zebra is picked and the flag is set to 1, so
        // later runs take the branch that restores the saved name.
        if (PlayerPrefs.GetInt("PlayCount1", 0) == 0)
        {
            SelectAnimal("Zebra");
            PlayerPrefs.SetInt("PlayCount1", 1);
        }
        else
        {
            // The name saved by the last SelectAnimal call. A string that matches no case leaves
            // every model as it was and LoadScene unchanged.
            SelectAnimal(PlayerPrefs.GetString("Animal"));
        }

    }

    // Update is called once per frame
    void Update()
    {

        // Exact checks work because a Scrollbar clamps its value into 0..1, so stepping past
        // either end lands on exactly 0 or 1; animalSlider has the step values.
        if (ButtonSlider.value == 0f)
        {

            Previous.SetActive(false);
            Next.SetActive(true);
        }
        else if (ButtonSlider.value == 1f)
        {
            Previous.SetActive(true);
            Next.SetActive(false);
        }
        else if (ButtonSlider.value > 0 && ButtonSlider.value < 1)

        {
            Previous.SetActive(true);
            Next.SetActive(true);

        }

    }


    /// <summary>
    /// Applies one animal by name. Each case sets MenuManager.Forbidden, fills the stat bars, saves
    /// a GUN index, plays GunMov, turns on that animal's model and turns the other seven off, loads
    /// its levels and picks its scene. Names are case-sensitive, and an unknown name matches no
    /// case and changes nothing.
    /// </summary>
    public void SelectAnimal(string Animal)
    {

        switch (Animal)
        {


            case "Zebra":
                {
                    MenuManager.Forbidden = false;
                    ZebraFeature();
                    // GUN is saved as an int per animal, rising from 0 for Zebra; PlayerPrefs
                    // keeps it after the scene changes.
                    PlayerPrefs.SetInt("GUN", 0);
                    Anim.Play("GunMov");
                    Zebra.SetActive(true);
                    Boar.SetActive(false);
                    Bear.SetActive(false);
                    Stag.SetActive(false);
                    Lion.SetActive(false);
                    Rhino.SetActive(false);
                    Elephant.SetActive(false);
                    Wolf.SetActive(false);
                    _LevelSelection.ZebraLevelSelection();
                    // Zebra, Boar, Bear and Stag lead to Jungle; Lion, Rhino, Elephant and Wolf
                    // lead to Desert.
                    LoadScene = "Jungle";
                    // Start reads this saved name back on the next launch.
                    PlayerPrefs.SetString("Animal", "Zebra");

                    break;
                }
            case "Boar":
                {
                    // Forbidden is set true for Boar, Lion, Rhino, Elephant and Wolf, and false
                    // for Zebra, Bear and Stag.
                    MenuManager.Forbidden = true;
                    BoarFeature();
                    PlayerPrefs.SetInt("GUN", 1);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(true);
                    Bear.SetActive(false);
                    Stag.SetActive(false);
                    Lion.SetActive(false);
                    Rhino.SetActive(false);
                    Elephant.SetActive(false);
                    Wolf.SetActive(false);
                    _LevelSelection.BoarLevelSelection();
                    LoadScene = "Jungle";
                    PlayerPrefs.SetString("Animal", "Boar");


                    break;
                }
            case "Bear":
                {
                    MenuManager.Forbidden = false;
                    BearFeature();
                    PlayerPrefs.SetInt("GUN", 2);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(false);
                    Bear.SetActive(true);
                    Stag.SetActive(false);
                    Lion.SetActive(false);
                    Rhino.SetActive(false);
                    Elephant.SetActive(false);
                    Wolf.SetActive(false);
                    _LevelSelection.BearLevelSelection();
                    LoadScene = "Jungle";
                    PlayerPrefs.SetString("Animal", "Bear");

                    break;
                }
            case "Stag":
                {
                    MenuManager.Forbidden = false;
                    StagFeature();
                    PlayerPrefs.SetInt("GUN", 3);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(false);
                    Bear.SetActive(false);
                    Stag.SetActive(true);
                    Lion.SetActive(false);
                    Rhino.SetActive(false);
                    Elephant.SetActive(false);
                    Wolf.SetActive(false);
                    _LevelSelection.StagLevelSelection();
                    LoadScene = "Jungle";
                    PlayerPrefs.SetString("Animal", "Stag");

                    break;
                }
            case "Lion":
                {
                    MenuManager.Forbidden = true;
                    LionFeature();
                    PlayerPrefs.SetInt("GUN", 4);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(false);
                    Bear.SetActive(false);
                    Stag.SetActive(false);
                    Lion.SetActive(true);
                    Rhino.SetActive(false);
                    Elephant.SetActive(false);
                    Wolf.SetActive(false);
                    _LevelSelection.LionLevelSelection();
                    LoadScene = "Desert";
                    PlayerPrefs.SetString("Animal", "Lion");

                    break;
                }
            case "Rhino":
                {
                    MenuManager.Forbidden = true;
                    RhinoFeature();
                    PlayerPrefs.SetInt("GUN", 5);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(false);
                    Bear.SetActive(false);
                    Stag.SetActive(false);
                    Lion.SetActive(false);
                    Rhino.SetActive(true);
                    Elephant.SetActive(false);
                    Wolf.SetActive(false);
                    _LevelSelection.RhinorLevelSelection();
                    LoadScene = "Desert";
                    PlayerPrefs.SetString("Animal", "Rhino");

                    break;
                }
            case "Elephant":
                {
                    MenuManager.Forbidden = true;
                    ElephantFeature();
                    PlayerPrefs.SetInt("GUN", 6);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(false);
                    Bear.SetActive(false);
                    Stag.SetActive(false);
                    Lion.SetActive(false);
                    Rhino.SetActive(false);
                    Elephant.SetActive(true);
                    Wolf.SetActive(false);
                    _LevelSelection.ElephantLevelSelection();
                    LoadScene = "Desert";
                    PlayerPrefs.SetString("Animal", "Elephant");

                    break;
                }
            case "Wolf":
                {
                    MenuManager.Forbidden = true;
                    WolfFeature();
                    PlayerPrefs.SetInt("GUN", 6);
                    Anim.Play("GunMov");
                    Zebra.SetActive(false);
                    Boar.SetActive(false);
                    Bear.SetActive(false);
                    Stag.SetActive(false);
                    Lion.SetActive(false);
                    Rhino.SetActive(false);
                    Elephant.SetActive(false);
                    Wolf.SetActive(true);
                    _LevelSelection.WolfLevelSelection();
                    LoadScene = "Desert";
                    PlayerPrefs.SetString("Animal", "Wolf");

                    break;
                }

        }

    }

    /// <summary>
    /// Loads LoadScene, the scene of the animal picked.
    /// </summary>
    public void GoForHunt()
    {
        Application.LoadLevel(LoadScene);
    }

    /// <summary>
    /// Each Feature method sets the four bars through Image.fillAmount, which runs from 0 for empty
    /// to 1 for full. For example, Stag's Speed of 1 fills its bar, while its Power of 0.1 fills a
    /// tenth.
    /// </summary>
    public void ZebraFeature()
    {

        Power.fillAmount = 0.2f;
        Speed.fillAmount = 0.9f;
        Weight.fillAmount = 0.4f;
        Complexity.fillAmount = 0.3f;


    }

    public void BoarFeature()
    {
        Power.fillAmount = 0.8f;
        Speed.fillAmount = 0.3f;
        Weight.fillAmount = 0.6f;
        Complexity.fillAmount = 0.5f;
    }


    public void BearFeature()
    {

        Power.fillAmount = 0.7f;
        Speed.fillAmount = 0.6f;
        Weight.fillAmount = 0.7f;
        Complexity.fillAmount = 0.9f;


    }


    public void StagFeature()
    {
        Power.fillAmount = 0.1f;
        Speed.fillAmount = 1f;
        Weight.fillAmount = 0.2f;
        Complexity.fillAmount = 0.2f;

    }

    public void LionFeature()
    {

        Power.fillAmount = 1;
        Speed.fillAmount = 0.8f;
        Weight.fillAmount = 0.7f;
        Complexity.fillAmount = 0.9f;


    }

    public void RhinoFeature()
    {

        Power.fillAmount = 0.7f;
        Speed.fillAmount = 0.6f;
        Weight.fillAmount = 1;
        Complexity.fillAmount = 0.7f;



    }

    public void ElephantFeature()
    {

        Power.fillAmount = 1;
        Speed.fillAmount = 0.2f;
        Weight.fillAmount = 1;
        Complexity.fillAmount = 0.8f;



    }

    public void WolfFeature()
    {
        Power.fillAmount = 0.5f;
        Speed.fillAmount = 0.6f;
        Weight.fillAmount = 0.4f;
        Complexity.fillAmount = 0.5f;




    }


    /// <summary>
    /// Moves ButtonSlider by 0.228 for "Next" or "Previous"; any other string does nothing. From 0,
    /// Next gives 0.228, 0.456, 0.684 and 0.912, then 1.14 clamps to 1. Five presses cross the
    /// whole range, and Update then hides Next.
    /// </summary>
    public void animalSlider(string Button)

    {

        switch (Button)
        {


            case "Next":
                {
                    ButtonSlider.value += 0.228f;
                    break;
                }

            case "Previous":
                {
                    // Going back from 1, the steps are 0.772, 0.544, 0.316 and 0.088, then -0.14
                    // clamps to 0.
                    ButtonSlider.value -= 0.228f;

                    break;
                }


        }


    }
}
