/*
 * Drives a level-select menu of six modes, each with a panel of five level buttons. Start restores
 * the highlighted mode from the saved Mode1 to Mode6 flags and hides each lock whose saved unlock
 * flag is 1. The mode1 to mode6 methods save a new choice, animate only that mode's button and
 * open its panel, and the backmode methods close panels again. The levelpannel methods put the
 * chosen level into a static field before loading that mode's scene. Progress is only read from
 * PlayerPrefs; the only keys this class writes are the Mode flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectionLevel : MonoBehaviour {
    /// <summary>
    /// Lock overlays for the five levels of each mode; Start indexes 0 to 4 in every one of these
    /// arrays, so each needs at least five entries or Start throws.
    /// </summary>
    public GameObject[] mode1locks;
    public GameObject[] mode2locks;
    public GameObject[] mode3locks;
    public GameObject[] mode4locks;
    public GameObject[] mode5locks;
    public GameObject[] mode6locks;
    /// <summary>
    /// Static, so the chosen level number stays readable after the scene load that the levelpannel
    /// methods start right after setting it.
    /// </summary>
    public static int currentlvl;
    public static int currentlvl2;
    /// <summary>
    /// Per-mode level panels: mode1 opens modes[0] and so on through mode6 opening modes[5], so six
    /// entries are needed.
    /// </summary>
    public GameObject[] modes;
    /// <summary>
    /// Each button needs an Animator component, since every selection path enables or disables it
    /// through GetComponent without a null check.
    /// </summary>
    public GameObject mode1Button;
    public GameObject mode2Button;
    public GameObject mode3Button;
    public GameObject mode4Button;
    public GameObject mode5Button;
    public GameObject mode6Button;
    


    // Use this for initialization
    void Start()
    {
        // Else-if chain: only the first Mode flag found equal to 1 gets its animation back. The
        // mode methods keep at most one flag at 1, and a missing key reads as 0, so with no saved
        // choice no button animates.
        if (PlayerPrefs.GetInt("Mode1") == 1)
        {
            mode1Button.GetComponent<Animator>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Mode2") == 1)
        {
            mode2Button.GetComponent<Animator>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Mode3") == 1)
        {
            mode3Button.GetComponent<Animator>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Mode4") == 1)
        {
            mode4Button.GetComponent<Animator>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Mode5") == 1)
        {
            mode5Button.GetComponent<Animator>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Mode6") == 1)
        {
            mode6Button.GetComponent<Animator>().enabled = true;
        }
        // Time scale is global and survives scene loads, so a scene left paused at 0 would
        // otherwise keep animators that run on scaled time frozen on this menu.
        Time.timeScale = 1;
        
         // Locks are only ever hidden here, never shown again, so each one stays visible until its
         // key reads 1. Mode 1 uses levelComplete1 to levelComplete5; for example levelComplete3 =
         // 1 hides mode1locks[2].
         if (PlayerPrefs.GetInt("levelComplete1") == 1)
         {
             mode1locks[0].SetActive(false);
         }
         if (PlayerPrefs.GetInt("levelComplete2") == 1)
         {
             mode1locks[1].SetActive(false);
         }
         if (PlayerPrefs.GetInt("levelComplete3") == 1)
         {
             mode1locks[2].SetActive(false);
         }
         if (PlayerPrefs.GetInt("levelComplete4") == 1)
         {
             mode1locks[3].SetActive(false);
         }
         if (PlayerPrefs.GetInt("levelComplete5") == 1)
         {
             mode1locks[4].SetActive(false);
         }
         // Mode 2 locks read the lowercase keys mode1 to mode5, spelled differently from the
         // capitalised Mode selection keys this class writes.
         if (PlayerPrefs.GetInt("mode1") == 1)
         {
             mode2locks[0].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mode2") == 1)
         {
             mode2locks[1].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mode3") == 1)
         {
             mode2locks[2].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mode4") == 1)
         {
             mode2locks[3].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mode5") == 1)
         {
             mode2locks[4].SetActive(false);
         }
         // Modes 3 to 6 all follow one pattern: missionNlockK equal to 1 hides modeNlocks[K-1],
         // e.g. mission5lock2 hides mode5locks[1].
         if (PlayerPrefs.GetInt("mission3lock1") == 1)
         {
             mode3locks[0].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission3lock2") == 1)
         {
             mode3locks[1].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission3lock3") == 1)
         {
             mode3locks[2].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission3lock4") == 1)
         {
             mode3locks[3].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission3lock5") == 1)
         {
             mode3locks[4].SetActive(false);
         }

         if (PlayerPrefs.GetInt("mission4lock1") == 1)
         {
             mode4locks[0].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission4lock2") == 1)
         {
             mode4locks[1].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission4lock3") == 1)
         {
             mode4locks[2].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission4lock4") == 1)
         {
             mode4locks[3].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission4lock5") == 1)
         {
             mode4locks[4].SetActive(false);
         }

         if (PlayerPrefs.GetInt("mission5lock1") == 1)
         {
             mode5locks[0].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission5lock2") == 1)
         {
             mode5locks[1].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission5lock3") == 1)
         {
             mode5locks[2].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission5lock4") == 1)
         {
             mode5locks[3].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission5lock5") == 1)
         {
             mode5locks[4].SetActive(false);
         }

         if (PlayerPrefs.GetInt("mission6lock1") == 1)
         {
             mode6locks[0].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission6lock2") == 1)
         {
             mode6locks[1].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission6lock3") == 1)
         {
             mode6locks[2].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission6lock4") == 1)
         {
             mode6locks[3].SetActive(false);
         }
         if (PlayerPrefs.GetInt("mission6lock5") == 1)
         {
             mode6locks[4].SetActive(false);
         }
    }

	/// <summary>
	/// Leaves the menu for the scene at build index 1.
	/// </summary>
	public void back(){
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Close handlers are numbered one lower than the mode they close: backmode hides modes[0]
    /// opened by mode1, and backmode5 hides modes[5] opened by mode6. Only the panel is hidden; the
    /// saved Mode flag and the button animation are left as they are.
    /// </summary>
    public void backmode() {
        modes[0].SetActive(false);
    }
    public void backmode1()
    {
        modes[1].SetActive(false);
    }
    public void backmode2()
    {
        modes[2].SetActive(false);
    }
    public void backmode3()
    {
        modes[3].SetActive(false);
    }
    public void backmode4()
    {
        modes[4].SetActive(false);
    }
    public void backmode5()
    {
        modes[5].SetActive(false);
    }

    // Update is called once per frame
    void Update () {

	
	}

    /// <summary>
    /// Each mode method sets its own flag to 1 and every other Mode flag to 0, which keeps Start's
    /// else-if chain down to one match; the order of the writes makes no difference to this class.
    /// </summary>
    public void mode1()
    {
        PlayerPrefs.SetInt("Mode1", 1);
        mode1Button.GetComponent<Animator>().enabled = true;
        mode2Button.GetComponent<Animator>().enabled = false;
        mode3Button.GetComponent<Animator>().enabled = false;
        mode4Button.GetComponent<Animator>().enabled = false;
        mode5Button.GetComponent<Animator>().enabled = false;
        mode6Button.GetComponent<Animator>().enabled = false;
        PlayerPrefs.SetInt("Mode2", 0);
        PlayerPrefs.SetInt("Mode3", 0);
        PlayerPrefs.SetInt("Mode4", 0);
        PlayerPrefs.SetInt("Mode5", 0);
        PlayerPrefs.SetInt("Mode6", 0);
        // Opens this panel without closing any other; a panel opened earlier for another mode
        // stays active until its backmode call.
        modes[0].SetActive(true);
    }
    public void mode2()
    {
        PlayerPrefs.SetInt("Mode1", 0);
        PlayerPrefs.SetInt("Mode2", 1);
        mode1Button.GetComponent<Animator>().enabled = false;
        mode2Button.GetComponent<Animator>().enabled = true;
        mode3Button.GetComponent<Animator>().enabled = false;
        mode4Button.GetComponent<Animator>().enabled = false;
        mode5Button.GetComponent<Animator>().enabled = false;
        mode6Button.GetComponent<Animator>().enabled = false;
        PlayerPrefs.SetInt("Mode3", 0);
        PlayerPrefs.SetInt("Mode4", 0);
        PlayerPrefs.SetInt("Mode5", 0);
        PlayerPrefs.SetInt("Mode6", 0);
        modes[1].SetActive(true);
    }
    public void mode3()
    {
        PlayerPrefs.SetInt("Mode1", 0);
        PlayerPrefs.SetInt("Mode2", 0);
        PlayerPrefs.SetInt("Mode3", 1);
        mode1Button.GetComponent<Animator>().enabled = false;
        mode2Button.GetComponent<Animator>().enabled = false;
        mode3Button.GetComponent<Animator>().enabled = true;
        mode4Button.GetComponent<Animator>().enabled = false;
        mode5Button.GetComponent<Animator>().enabled = false;
        mode6Button.GetComponent<Animator>().enabled = false;
        PlayerPrefs.SetInt("Mode4", 0);
        PlayerPrefs.SetInt("Mode5", 0);
        PlayerPrefs.SetInt("Mode6", 0);
        modes[2].SetActive(true);
    }
    public void mode4()
    {
        PlayerPrefs.SetInt("Mode1", 0);
        PlayerPrefs.SetInt("Mode2", 0);
        PlayerPrefs.SetInt("Mode3", 0);
        PlayerPrefs.SetInt("Mode4", 1);
        mode1Button.GetComponent<Animator>().enabled = false;
        mode2Button.GetComponent<Animator>().enabled = false;
        mode3Button.GetComponent<Animator>().enabled = false;
        mode4Button.GetComponent<Animator>().enabled = true;
        mode5Button.GetComponent<Animator>().enabled = false;
        mode6Button.GetComponent<Animator>().enabled = false;
        PlayerPrefs.SetInt("Mode5", 0);
        PlayerPrefs.SetInt("Mode6", 0);
        modes[3].SetActive(true);
    }

    public void mode5()
    {
        PlayerPrefs.SetInt("Mode1", 0);
        PlayerPrefs.SetInt("Mode2", 0);
        PlayerPrefs.SetInt("Mode3", 0);
        PlayerPrefs.SetInt("Mode4", 0);
        PlayerPrefs.SetInt("Mode5", 1);
        mode1Button.GetComponent<Animator>().enabled = false;
        mode2Button.GetComponent<Animator>().enabled = false;
        mode3Button.GetComponent<Animator>().enabled = false;
        mode4Button.GetComponent<Animator>().enabled = false;
        mode5Button.GetComponent<Animator>().enabled = true;
        mode6Button.GetComponent<Animator>().enabled = false;

        PlayerPrefs.SetInt("Mode6", 0);
        modes[4].SetActive(true);
    }

    public void mode6()
    {
        PlayerPrefs.SetInt("Mode1", 0);
        PlayerPrefs.SetInt("Mode2", 0);
        PlayerPrefs.SetInt("Mode3", 0);
        PlayerPrefs.SetInt("Mode4", 0);
        PlayerPrefs.SetInt("Mode5", 0);
        PlayerPrefs.SetInt("Mode6", 1);
        mode1Button.GetComponent<Animator>().enabled = false;
        mode2Button.GetComponent<Animator>().enabled = false;
        mode3Button.GetComponent<Animator>().enabled = false;
        mode4Button.GetComponent<Animator>().enabled = false;
        mode5Button.GetComponent<Animator>().enabled = false;
        mode6Button.GetComponent<Animator>().enabled = true;

        modes[5].SetActive(true);
    }

    /// <summary>
    /// Level buttons pass their level number; it is stored in currentlvl and logged, then the fixed
    /// scene for this variant loads. The six variants differ only in the scene name, level1 to
    /// level6; for example levelpannel3(4) sets currentlvl to 4 and loads level3.
    /// </summary>
    public void levelpannel(int levels)
    {
        
        currentlvl = levels;
        print(currentlvl);
        // Loading by name works only if a scene called level1 is in the build settings' scene
        // list; the same holds for level2 to level6 below.
        Application.LoadLevel("level1");
    }


    public void levelpannel2(int levels)
    {
        
        currentlvl = levels;
        print(currentlvl);
        Application.LoadLevel("level2");
    }

    public void levelpannel3(int levels)
    {
       
        currentlvl = levels;
        print(currentlvl);
        Application.LoadLevel("level3");
    }

    public void levelpannel4(int levels)
    {
        
        currentlvl = levels;
        print(currentlvl);
        Application.LoadLevel("level4");
    }

    public void levelpannel5(int levels)
    {
        
        currentlvl = levels;
        print(currentlvl);
        Application.LoadLevel("level5");
    }

    public void levelpannel6(int levels)
    {
        
        currentlvl = levels;
        print(currentlvl);
        Application.LoadLevel("level6");
    }


}
