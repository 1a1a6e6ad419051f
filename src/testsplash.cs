using UnityEngine;

/// <summary>
/// Splash screen that moves to the main menu after a fixed delay.
/// </summary>
public class testsplash : MonoBehaviour {
    
    // Use this for initialization
    void Start () {
        // Reset so Invoke's scaled delay still fires if the previous scene left time paused.
        Time.timeScale = 1;
        Invoke("levelload", 5f);
        
    }

    public void levelload()
    {
        Application.LoadLevel("MainMenu");
    }



        // Update is called once per frame
        void Update () {
	
	}
}
