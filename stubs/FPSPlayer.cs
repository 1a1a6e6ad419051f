// Stand-in for the player component of the FPS character asset the game is built on: only what
// Zoomhold reads, with no input or camera logic.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public bool zoomed;

    public PlayerWeapons PlayerWeaponsComponent;
}
