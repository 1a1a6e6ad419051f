/*
 * Activates zom1 the first time any collider enters this trigger after Start, and clears the saved
 * "zom" flag so later entries do nothing.
 */
using UnityEngine;

public class attackcollider1 : MonoBehaviour
{
    public GameObject zom1;

    public GameObject zom2;

    public GameObject zom3;

    public GameObject zom4;

    private void OnTriggerEnter(Collider other)
    {
        if (PlayerPrefs.GetInt("zom") == 1)
        {
            this.zom1.SetActive(true);
            PlayerPrefs.SetInt("zom", 0);
        }
    }

    private void Start()
    {
        PlayerPrefs.SetInt("zom", 1);
    }

    private void Update()
    {
    }
}
