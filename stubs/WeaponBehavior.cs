// Stand-in for the first-person player asset's weapon script: whether the player has this weapon.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}
