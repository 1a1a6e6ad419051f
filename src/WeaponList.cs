/*
 * Runs a weapon store screen: each gun method shows that gun's model, hides the other four, and
 * either reuses a saved purchase or buys the gun from the saved "totalpoints" balance. Start makes
 * the pistol the only visible model. While the pistol stays visible, Update keeps the buy control
 * hidden and the equip control shown every frame. Pistol returns the screen to that state, and
 * HideMessage clears the no-coins message when a purchase fails and calls it after a delay.
 */
using UnityEngine;

public class WeaponList : MonoBehaviour
{
    public GameObject sniper;

    public GameObject ak;

    public GameObject shotgun;

    public GameObject tkiv;

    public GameObject pistol;

    public GameObject equip;

    public GameObject buy;

    public GameObject nomorecoins;

    public GameObject purches;

    public GameObject proceedwithSniper;

    public GameObject proceedwithAK;

    public GameObject proceedwithShotgun;

    public GameObject proceedwithtkiv;

    private void Start()
    {
        this.sniper.SetActive(false);
        this.ak.SetActive(false);
        this.shotgun.SetActive(false);
        this.tkiv.SetActive(false);
        this.pistol.SetActive(true);
    }

    private void Update()
    {
        // This runs every frame, so while the pistol is shown, any change another script makes to
        // buy, equip or nomorecoins is undone on the next frame.
        if (this.pistol.activeSelf)
        {
            this.buy.SetActive(false);
            this.equip.SetActive(true);
            this.nomorecoins.SetActive(false);
        }
    }

    /// <summary>
    /// Each purchase method follows one pattern. A gun the store's key ("sniper", "m4", "ak47",
    /// "shotgun") saves as owned hides the purchase panel and shows that gun's proceed button at no
    /// cost. Else, when "totalpoints" covers the price, it does the same, saves the gun as owned
    /// and deducts the price. Otherwise it hides the no-coins message after three seconds. In all
    /// cases it then shows only that gun.
    /// Example: 1800 points buys this gun and leaves 1300.
    /// </summary>
    public void Dragonouv()
    {
        if (PlayerPrefs.GetInt("sniper") == 1)
        {
            this.purches.SetActive(false);
            this.proceedwithSniper.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("totalpoints") >= 500)
        {
            this.purches.SetActive(false);
            this.proceedwithSniper.SetActive(true);
            PlayerPrefs.SetInt("sniper", 1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") - 500);
        }
        else
        {
            Invoke("HideMessage", 3f);
        }
        // These five calls run on every path, so a gun that was not bought is still shown as the
        // selected model.
        this.sniper.SetActive(true);
        this.ak.SetActive(false);
        this.shotgun.SetActive(false);
        this.tkiv.SetActive(false);
        this.pistol.SetActive(false);
    }

    public void TKIV()
    {
        // Ownership of this gun is saved under "m4" and it costs 1500. Example: with 1400 points
        // the check fails, only the delayed HideMessage is scheduled, and the tkiv model is still
        // shown below.
        if (PlayerPrefs.GetInt("m4") == 1)
        {
            this.purches.SetActive(false);
            this.proceedwithtkiv.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("totalpoints") >= 1500)
        {
            this.purches.SetActive(false);
            this.proceedwithtkiv.SetActive(true);
            PlayerPrefs.SetInt("m4", 1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") - 1500);
        }
        else
        {
            Invoke("HideMessage", 3f);
        }
        this.sniper.SetActive(false);
        this.ak.SetActive(false);
        this.shotgun.SetActive(false);
        this.tkiv.SetActive(true);
        this.pistol.SetActive(false);
    }

    public void AK()
    {
        // Ownership is saved under "ak47" and the gun costs 2500. With exactly 2500 points the >=
        // check passes and the balance drops to 0.
        if (PlayerPrefs.GetInt("ak47") == 1)
        {
            this.purches.SetActive(false);
            this.proceedwithAK.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("totalpoints") >= 2500)
        {
            this.purches.SetActive(false);
            this.proceedwithAK.SetActive(true);
            PlayerPrefs.SetInt("ak47", 1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") - 2500);
        }
        else
        {
            Invoke("HideMessage", 3f);
        }
        this.sniper.SetActive(false);
        this.ak.SetActive(true);
        this.shotgun.SetActive(false);
        this.tkiv.SetActive(false);
        this.pistol.SetActive(false);
    }

    public void Shotgun()
    {
        // This is the most expensive gun at 3500, so 3499 points falls through to the else branch.
        if (PlayerPrefs.GetInt("shotgun") == 1)
        {
            this.purches.SetActive(false);
            this.proceedwithShotgun.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("totalpoints") >= 3500)
        {
            this.purches.SetActive(false);
            this.proceedwithShotgun.SetActive(true);
            PlayerPrefs.SetInt("shotgun", 1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") - 3500);
        }
        else
        {
            Invoke("HideMessage", 3f);
        }
        this.sniper.SetActive(false);
        this.ak.SetActive(false);
        this.shotgun.SetActive(true);
        this.tkiv.SetActive(false);
        this.pistol.SetActive(false);
    }

    public void Pistol()
    {
        // Hides the no-coins message at once instead of waiting for a pending HideMessage call.
        this.nomorecoins.SetActive(false);
        this.sniper.SetActive(false);
        this.ak.SetActive(false);
        this.shotgun.SetActive(false);
        this.tkiv.SetActive(false);
        this.pistol.SetActive(true);
    }

    /// <summary>
    /// Invoke calls this method by its name, so renaming it stops the three-second hide without any
    /// compile error.
    /// </summary>
    public void HideMessage()
    {
        this.nomorecoins.SetActive(false);
    }
}
