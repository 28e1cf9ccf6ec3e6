/*
 * Drives a weapon picker: GunSelect takes an index from 0 to 6, shows the matching weapon model,
 * fills four stat bars and saves the choice in PlayerPrefs as "GUN" (a name) and "G" (the index).
 * Start restores the saved index, or uses index 0 on the first run, which it tracks with
 * "PlayCount". Update shows or hides the Next and Previous buttons from the scrollbar value, and
 * WeaponScrolButton moves that value in fixed steps. For indexes 0 and 6, the saved "Animal" pref
 * decides MenuManager.Forbidden, while the other indexes clear it. GoForHunt loads the scene named
 * by AnimalSelection.LoadScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunSelection : MonoBehaviour
{
    /// <summary>
    /// Every GunSelect call plays the "GunMov" clip on this Animation, so that clip must exist on
    /// it.
    /// </summary>
    public Animation Anim;
    /// <summary>
    /// These are the seven weapon models, and each GunSelect case keeps only the chosen one active.
    /// </summary>
    public GameObject M1911;
    public GameObject ShortGun;
    public GameObject MP5;
    public GameObject Ak47;
    public GameObject M4;
    public GameObject Sniper;
    public GameObject Bow;
    
	/// <summary>
	/// Update reads its value every frame and WeaponScrolButton moves it. Unity's Scrollbar clamps
	/// the value to the range 0 to 1.
	/// </summary>
	public Scrollbar WeaponScrol;
    
	public GameObject Next;
	public GameObject Previous;
    public AudioClip GunSway, swap;
    /// <summary>
    /// Start overwrites this with the AudioSource on this GameObject, so the inspector value is
    /// replaced.
    /// </summary>
    public AudioSource Audio;

    /// <summary>
    /// These are the stat bars. Each *Des method sets their fillAmount, which is the filled
    /// fraction of the bar from 0 to 1.
    /// </summary>
    public Image Damage, Force, Range, FireRate;
    // Use this for initialization
    void Start()
    {
        Audio = GetComponent<AudioSource>();
        // GetInt returns 0 when "PlayCount" was never saved, so this branch runs only until the
        // first save.
        if (PlayerPrefs.GetInt("PlayCount", 0) == 0)
        {
            GunSelect(0);
            // This is written after GunSelect(0), so later runs take the else branch.
            PlayerPrefs.SetInt("PlayCount", 1);
        }
        else
        {
            // If "G" is missing, this reads 0. A stored value outside 0 to 6 matches no case, so
            // models, bars and prefs stay unchanged.
            GunSelect(PlayerPrefs.GetInt("G"));
        }
    }
    void Update()
    {

        // Exact checks work because of clamping. From 0, three Next presses give 0.293, 0.586 and
        // 0.879, and a fourth gives 1.172, which is clamped to 1 and hides Next.
        if (WeaponScrol.value == 0)
        {
            Previous.SetActive(false);
            Next.SetActive(true);
        }
        else if(WeaponScrol.value == 1)
        {
            Previous.SetActive(true);
            Next.SetActive(false);
        }
        else if(WeaponScrol.value >0 && WeaponScrol.value <1)
        {
            // Any value strictly between the two ends shows both buttons.
            Previous.SetActive(true);
            Next.SetActive(true);
        }


    }
    public void GunSelect(int Gun)
    {
        // Each case runs in the same order: it sets Forbidden, fills the bars, saves "GUN" and
        // "G", plays "GunMov", then activates only the chosen model.
        switch(Gun)
        {
            case 0:
                // Forbidden ends false only for exactly "Zebra" or "Stag", case included. Any
                // other value, or an unset key, sets it true.
                if(PlayerPrefs.GetString("Animal") == "Zebra" || PlayerPrefs.GetString("Animal") == "Stag")
                {
                    MenuManager.Forbidden = false;
                }
                else
                {
                    MenuManager.Forbidden = true;
                }
                M1911Des();
                PlayerPrefs.SetString("GUN", "M1911");
                PlayerPrefs.SetInt("G", 0);
                Anim.Play("GunMov");
                M1911.SetActive(true);
                ShortGun.SetActive(false);
                MP5.SetActive(false);
                Ak47.SetActive(false);
                M4.SetActive(false);
                Sniper.SetActive(false);
                Bow.SetActive(false);
                break;
            case 1:
                // Indexes 1 to 5 clear Forbidden whatever animal is saved.
                MenuManager.Forbidden = false;
                ShortGDes();
                PlayerPrefs.SetString("GUN", "SHORTGUN");
                PlayerPrefs.SetInt("G", 1);
                Anim.Play("GunMov");
                M1911.SetActive(false);
                ShortGun.SetActive(true);
                MP5.SetActive(false);
                Ak47.SetActive(false);
                M4.SetActive(false);
                Sniper.SetActive(false);
                Bow.SetActive(false);
                break;
            case 2:
                MenuManager.Forbidden = false;
                MPDes();
                PlayerPrefs.SetString("GUN", "MP5");
                PlayerPrefs.SetInt("G", 2);
                Anim.Play("GunMov");
                M1911.SetActive(false);
                ShortGun.SetActive(false);
                MP5.SetActive(true);
                Ak47.SetActive(false);
                M4.SetActive(false);
                Sniper.SetActive(false);
                Bow.SetActive(false);
                break;
            case 3:
                MenuManager.Forbidden = false;
                AK47Des();
                PlayerPrefs.SetString("GUN", "AK47");
                PlayerPrefs.SetInt("G", 3);
                Anim.Play("GunMov");
                M1911.SetActive(false);
                ShortGun.SetActive(false);
                MP5.SetActive(false);
                Ak47.SetActive(true);
                M4.SetActive(false);
                Sniper.SetActive(false);
                Bow.SetActive(false);
                break;
            case 4:
                MenuManager.Forbidden = false;
                M4Des();
                PlayerPrefs.SetString("GUN", "M4");
                PlayerPrefs.SetInt("G", 4);
                Anim.Play("GunMov");
                M1911.SetActive(false);
                ShortGun.SetActive(false);
                MP5.SetActive(false);
                Ak47.SetActive(false);
                M4.SetActive(true);
                Sniper.SetActive(false);
                Bow.SetActive(false);
                break;
            case 5:
                MenuManager.Forbidden = false;
                SniperDes();
                PlayerPrefs.SetString("GUN", "SNIPER");
                PlayerPrefs.SetInt("G", 5);
                Anim.Play("GunMov");
                M1911.SetActive(false);
                ShortGun.SetActive(false);
                MP5.SetActive(false);
                Ak47.SetActive(false);
                M4.SetActive(false);
                Sniper.SetActive(true);
                Bow.SetActive(false);
                break;
            case 6:
                // This uses the same animal test as index 0.
                if (PlayerPrefs.GetString("Animal") == "Zebra" || PlayerPrefs.GetString("Animal") == "Stag")
                {
                    MenuManager.Forbidden = false;
                }
                else
                {
                    MenuManager.Forbidden = true;
                }
                BowDes();
                PlayerPrefs.SetString("GUN", "BOW");
                PlayerPrefs.SetInt("G", 6);
                Anim.Play("GunMov");
                M1911.SetActive(false);
                ShortGun.SetActive(false);
                MP5.SetActive(false);
                Ak47.SetActive(false);
                M4.SetActive(false);
                Sniper.SetActive(false);
                Bow.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Loads the picked animal's scene, AnimalSelection.LoadScene, by name, so that scene must be in
    /// the build settings.
    /// </summary>
    public void GoForHunt()
    {

        // Levelno is not set here, so the loaded scene sees whatever value LevelSelection.Levelno
        // last held.
        Application.LoadLevel(AnimalSelection.LoadScene);
    }
    public void M1911Des()
    {
        // For example, a Damage of 0.2 fills one fifth of its bar.
        Damage.fillAmount = 0.2f;
        Force.fillAmount = 0.3f;
        Range.fillAmount = 0.3f;
        FireRate.fillAmount = 0.5f;
    }
    public void ShortGDes()
    {
        Damage.fillAmount = 0.9f;
        Force.fillAmount = 0.6f;
        Range.fillAmount = 0.2f;
        FireRate.fillAmount = 0.3f;
    }
    public void MPDes()
    {
        Damage.fillAmount = 0.6f;
        Force.fillAmount = 0.4f;
        Range.fillAmount = 0.7f;
        FireRate.fillAmount = 1;
    }
    public void AK47Des()
    {
        // AK47 is the only weapon of the seven whose Damage bar is full.
        Damage.fillAmount = 1;
        Force.fillAmount = 0.8f;
        Range.fillAmount = 0.7f;
        FireRate.fillAmount = 0.9f;
    }
    public void M4Des()
    {
        Damage.fillAmount = 0.6f;
        Force.fillAmount = 0.5f;
        Range.fillAmount = 0.8f;
        FireRate.fillAmount = 0.7f;
    }
    public void SniperDes()
    {
        Damage.fillAmount = 0.9f;
        Force.fillAmount = 0.7f;
        Range.fillAmount = 1;
        FireRate.fillAmount = 0.3f;
    }
    public void BowDes()
    {
        Damage.fillAmount = 0.4f;
        Force.fillAmount = 0.3f;
        Range.fillAmount = 0.2f;
        FireRate.fillAmount = 0.4f;
    }
    public void WeaponScrolButton(string Button)
    {
        // Any string other than "Next" or "Previous" leaves the scrollbar unchanged, and the match
        // is case-sensitive.
        switch (Button)
        {

            case "Next":

                // With a step of 0.293, four presses reach the clamped end from either side. From
                // 1, the value goes 0.707, 0.414, 0.121, then -0.172, which clamps to 0.
                WeaponScrol.value += 0.293f;

                break;
            case "Previous":
                WeaponScrol.value -= 0.293f;

                break;
        }
    }
    public void GunSwaySound()
    {
        // This uses the Audio set in Start, so it must run after Start. A volume scale of 1 plays
        // the clip at the source's own volume.
        Audio.PlayOneShot(GunSway, 1f);
    }
}
