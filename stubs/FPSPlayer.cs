// Stand-in for the first-person player asset's player script: its hit points and the damage that lowers them.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100;

    public void ApplyDamage(float damage, Object attacker, bool melee)
    {
        hitPoints -= damage;
    }
}
