// Stand-in for the first-person player asset's weapon list: the weapons in order and the one held first.
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
    public int firstWeapon;
    public Transform[] weaponOrder;
}
