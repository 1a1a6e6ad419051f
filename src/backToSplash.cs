/*
 * Loads the scene at build index 1 whenever backTo is called.
 */
using UnityEngine;

public class backToSplash : MonoBehaviour
{
    public GameObject backSplash;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void backTo()
    {
        Application.LoadLevel(1);
    }
}
