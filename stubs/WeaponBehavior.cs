// Stand-in for the weapon component of the FPS character asset the game is built on: only the
// field of view used while zoomed.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public float zoomFOV;
}
