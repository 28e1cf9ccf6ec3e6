/*
 * Sets up the player's starting weapon from saved preferences. Every frame, the saved GUN name or
 * the G index selects one slot of PlayerWeapons.weaponOrder. That slot becomes firstWeapon, its
 * object is activated and its WeaponBehavior is marked as owned.
 */
using UnityEngine;

public class GunSelected : MonoBehaviour {
    /// <summary>
    /// Update writes firstWeapon into this component and activates one entry of its weaponOrder
    /// every frame.
    /// </summary>
    public PlayerWeapons _PlayerWeapon;
	// Use this for initialization
	void Start () {
        print("Gun" + PlayerPrefs.GetString("GUN"));
        PlayerPrefs.SetString("GUN", PlayerPrefs.GetString("GUN"));
    }
	
	// Update is called once per frame
	void Update () {
        
		// Runs every frame, not once. The string and the G index are joined with or; a missing G
		// reads as 0, the M1911, only when GUN holds no name either.
		if(PlayerPrefs.GetString("GUN")=="M1911" || PlayerPrefs.GetInt("G", PlayerPrefs.GetString("GUN") == "" ? 0 : -1) == 0)
        {
            // A name or index n maps to slot n + 2, for example "AK47" or G 3 gives slot 5.
            // Branches are tested top to bottom, so the first match wins. With GUN "SNIPER" and G
            // 1, the second branch picks slot 3. weaponOrder needs entries 2 to 8, each with a
            // WeaponBehavior.
            _PlayerWeapon.firstWeapon = 2;
            _PlayerWeapon.weaponOrder[2].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[2].GetComponent<WeaponBehavior>().haveWeapon = true;
        }
            
        else if (PlayerPrefs.GetString("GUN") =="SHORTGUN" || PlayerPrefs.GetInt("G") == 1)
        {
            _PlayerWeapon.firstWeapon = 3;
            _PlayerWeapon.weaponOrder[3].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[3].GetComponent<WeaponBehavior>().haveWeapon = true;
        }
            
        else if (PlayerPrefs.GetString("GUN") == "MP5" || PlayerPrefs.GetInt("G") == 2)
        {
            _PlayerWeapon.firstWeapon = 4;
            _PlayerWeapon.weaponOrder[4].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[4].GetComponent<WeaponBehavior>().haveWeapon = true;
        }
            
        else if (PlayerPrefs.GetString("GUN") == "AK47" || PlayerPrefs.GetInt("G") == 3)
        {
            _PlayerWeapon.firstWeapon = 5;
            _PlayerWeapon.weaponOrder[5].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[5].GetComponent<WeaponBehavior>().haveWeapon = true;
        }
            
        else if (PlayerPrefs.GetString("GUN") == "M4" || PlayerPrefs.GetInt("G") == 4)
        {
            _PlayerWeapon.firstWeapon = 6;
            _PlayerWeapon.weaponOrder[6].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[6].GetComponent<WeaponBehavior>().haveWeapon = true;
        }
            
        else if (PlayerPrefs.GetString("GUN") == "SNIPER" || PlayerPrefs.GetInt("G") == 5)
        {
            _PlayerWeapon.firstWeapon = 7;
            _PlayerWeapon.weaponOrder[7].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[7].GetComponent<WeaponBehavior>().haveWeapon = true;
        }

        else if (PlayerPrefs.GetString("GUN") == "BOW" || PlayerPrefs.GetInt("G") == 6)
        {
            _PlayerWeapon.firstWeapon = 8;
            _PlayerWeapon.weaponOrder[8].gameObject.SetActive(true);
            _PlayerWeapon.weaponOrder[8].GetComponent<WeaponBehavior>().haveWeapon = true;
        }
	}
}
