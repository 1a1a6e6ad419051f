// Stand-in for the weapon list of the FPS character asset the game is built on: the weapons in
// switching order and the index of the one in hand.
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;

    public int currentWeapon;
}
