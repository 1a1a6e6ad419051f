/*
 * Runs a weapon store that pages through shotgun, AK-47, M4 and sniper panels in that order, one
 * at a time. Each page hides its buy button when that weapon's saved flag is 1. A buy spends from
 * the saved totalpoints balance and sets the flag, or shows a not-enough-coins notice for four
 * seconds. The select methods store a gun flag and load scene 2, while Update rewrites the score
 * label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class storescreen : MonoBehaviour {
	public GameObject storescreened;
	public GameObject shotgun;
	public GameObject ak47;
	public GameObject m4;
	public GameObject sniper;
	public GameObject buyyshotgun;
	public GameObject buyak477;
	public GameObject buym44;
	public GameObject buysniperr;
    public Text totalScore;
    public GameObject notEnoughCoins;

	// Use this for initialization
	void Start () {
	}
	void Update() {
        // Shows "points"; the fallback sum applies only when the key is absent, and then both
        // inner reads give 0, so the label reads ": 0". Purchases spend "totalpoints", a separate
        // key.
        totalScore.text = ": " + PlayerPrefs.GetInt ("points",PlayerPrefs.GetInt("points") + PlayerPrefs.GetInt("points")).ToString();
	}
	
	/// <summary>
	/// Opens the store on the shotgun panel, the first in the order, and hides the others; the
	/// shotgun buy button is hidden once "shotgun" is saved as 1.
	/// </summary>
	public void storedd(){
		sniper.SetActive (false);
		m4.SetActive (false);
		ak47.SetActive (false);
		storescreened.SetActive (true);
		shotgun.SetActive (true);
		if(PlayerPrefs.GetInt("shotgun") == 1 ){
			buyyshotgun.SetActive(false);
		}
	}
	/// <summary>
	/// Paging runs forward through next1 to next3 and backward through back2 to back4, and
	/// mainback1 to mainback4 close the store from the page in that position.
	/// </summary>
	public void next1(){
		shotgun.SetActive (false);
		ak47.SetActive (true);
		if(PlayerPrefs.GetInt("ak47") == 1 ){
			buyak477.SetActive(false);}
	}
	public void next2(){
		ak47.SetActive (false);
		m4.SetActive (true);
		if(PlayerPrefs.GetInt("m4") == 1 ){
			buym44.SetActive(false);}
	}
	public void next3(){
		m4.SetActive (false);
		sniper.SetActive (true);
		if(PlayerPrefs.GetInt("sniper") == 1 ){
			buysniperr.SetActive(false);}
	}
	public void back2(){
		shotgun.SetActive (true);
		if(PlayerPrefs.GetInt("shotgun") == 1 ){
			buyyshotgun.SetActive(false);}
		ak47.SetActive (false);
	}
	public void back3(){
		ak47.SetActive (true);
		if(PlayerPrefs.GetInt("ak47") == 1 ){
			buyak477.SetActive(false);}
		m4.SetActive (false);
	}
	public void back4(){
		m4.SetActive (true);
		if(PlayerPrefs.GetInt("m4") == 1 ){
			buym44.SetActive(false);}
		sniper.SetActive (false);
	}
	public void mainback1(){
		shotgun.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback2(){
		ak47.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback3(){
		m4.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback4(){
		sniper.SetActive (false);
		storescreened.SetActive (false);
	}
	public void buyshotgun(){

		// Prices are 3500, 2500, 1500 and 500. With 3000 totalpoints, buying the ak47 passes,
		// saves ak47 = 1 and leaves 500, while buying the shotgun shows the notice instead.
		if(PlayerPrefs.GetInt("totalpoints") >= 3500 ){
			buyyshotgun.SetActive(false);
			PlayerPrefs.SetInt("shotgun",1);
			PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")- 3500);
		}else{
            notEnoughCoins.SetActive(true);
           // Invoke looks up HideMessage by name, so renaming that method silently stops the
           // delayed hide.
           Invoke("HideMessage", 4);
		}
	}

	public void buyak47(){
		if(PlayerPrefs.GetInt("totalpoints") >= 2500 ){
			buyak477.SetActive(false);
			PlayerPrefs.SetInt("ak47",1);
			PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")- 2500);
		}else{
            notEnoughCoins.SetActive(true);
            Invoke("HideMessage", 4);
        }
	}

	public void buym4(){
		if(PlayerPrefs.GetInt("totalpoints") >= 1500 ){
			buym44.SetActive(false);
			PlayerPrefs.SetInt("m4",1);
			PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")- 1500);
		}else{
            notEnoughCoins.SetActive(true);
            Invoke("HideMessage", 4);
        }
	}

	public void buysniper(){
		if(PlayerPrefs.GetInt("totalpoints") >= 500 ){
			buysniperr.SetActive(false);
			PlayerPrefs.SetInt("sniper",1);
			PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")- 500);
		}else{
            notEnoughCoins.SetActive(true);
            Invoke("HideMessage", 4);
        }
	}

	public void selectPistol(){
		// Gun flags are only set to 1 here and never cleared, so earlier selections stay at 1; the
		// keys used are Gun0 and Gun2 to Gun5.
		PlayerPrefs.SetInt ("Gun0", 1);
        Application.LoadLevel (2);

	}
	public void selectshotgun(){
		PlayerPrefs.SetInt ("Gun2", 1);
        Application.LoadLevel (2);
	}
	public void selectak47(){
		PlayerPrefs.SetInt ("Gun3", 1);
        Application.LoadLevel (2);
	}
	public void selectm4(){
		PlayerPrefs.SetInt ("Gun4", 1);
        Application.LoadLevel (2);
	}
	public void selectsniper(){
		PlayerPrefs.SetInt ("Gun5", 1);
        Application.LoadLevel (2);
	}
    public void HideMessage()
    {
        notEnoughCoins.SetActive(false);
    }
}
