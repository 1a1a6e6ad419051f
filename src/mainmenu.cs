/*
 * Drives the main menu. UI calls swap the main, options, quit and store panels, and the saved
 * "points" score is shown every frame. Escape and Quit both open the quit panel and make the same
 * AdsManager call, and yes closes the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainmenu : MonoBehaviour
{
	private Rect stringToEditA;

	private GUIStyle lbladd;

	public GameObject levelsel;

	public GameObject quitmenu;

	public GameObject main;

	public GameObject options;

	public GameObject store;

	public Sprite LevelLock;

	public Text scoreText;

	public float screenWidth = 1280f;

	public float screenHeight = 800f;

	/// <summary>
	/// Resets time to normal speed if a previous scene left it scaled, and keeps the screen from
	/// dimming.
	/// </summary>
	private void Start()
	{
		Time.timeScale = 1f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	private void Update()
	{
		// Reading this every frame lets the label follow any change to the saved "points" value.
		this.scoreText.text = PlayerPrefs.GetInt("points").ToString();
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.quitmenu.SetActive(true);
			this.main.SetActive(false);
			AdsManager.Instance.ShowUnityAdmobHeyzap();
		}
	}

	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame");
	}

	public void moregame()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}

	public void playy()
	{
		this.store.SetActive(true);
	}

	public void yes()
	{
		Application.Quit();
	}

	public void no()
	{
		this.main.SetActive(true);
		this.quitmenu.SetActive(false);
	}

	public void reward()
	{
		print("clickeddddddd");
		AdsManager.Instance.ShowRewardedUnityStartappAdmob();
		// "ThreeTimer" limits the increment and the extra ad call to three uses in total, while
		// the rewarded ad call above runs every time. Save writes the count at once so it persists
		// across sessions.
		if (PlayerPrefs.GetInt("ThreeTimer") < 3)
		{
			PlayerPrefs.SetInt("ThreeTimer", PlayerPrefs.GetInt("ThreeTimer") + 1);
			PlayerPrefs.Save();
			AdsManager.Instance.ShowUnityAdmobHeyzap();
		}
	}

	public void click()
	{
		Application.LoadLevel(9);
	}

	public void optns()
	{
		this.main.SetActive(false);
		this.options.SetActive(true);
	}

	public void backtomainu()
	{
		this.main.SetActive(true);
		this.options.SetActive(false);
	}

	public void Quit()
	{
		this.quitmenu.SetActive(true);
		this.main.SetActive(false);
		AdsManager.Instance.ShowUnityAdmobHeyzap();
	}
}
