/*
 * Tests the game's scripts against the engine's static state, without Program. Each test builds a
 * scene with Scenes.Load, steps frames with Engine.RunFrame and calls handlers as delegates. It
 * then checks activeSelf, PlayerPrefs, Application's level fields and lines printed to the
 * console. The constructor clears PlayerPrefs and points Console.Out at a fresh writer, so Count
 * sees only this test's output. Time.time, timeScale, Application's fields and scripts' static
 * fields are not reset between tests, so tests that change hasQuit or the vp_Gameplay flags put
 * them back at the end.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/JOBS.md, in the scenes that the example builds, then the branches
/// that the jobs rest on.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Catches all console output of this test, including Debug.Log lines and so the ad and OpenURL
    /// messages that Count looks for.
    /// </summary>
    private StringWriter output = new StringWriter();

    public JobTests()
    {
        // xUnit makes a new instance for each test, so this runs before every test.
        PlayerPrefs.DeleteAll();
        Console.SetOut(this.output);
    }

    /// <summary>
    /// One 0.1 s frame after loading runs each script's Start and a first Update before the test
    /// looks. It then returns the first T in object order.
    /// </summary>
    private static T Load<T>(int scene) where T : Component
    {
        Scenes.Load(scene);
        Engine.RunFrame(0.1f);
        return Find<T>();
    }

    private static T Find<T>() where T : Component
    {
        // First throws when no object carries T, so a missing script fails the test at once.
        return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    private static void Wait(float seconds)
    {
        // Steps 0.1 s frames while the float total is below the time asked, so timings are good to
        // about a frame. The asserts sit 0.2 s either side of each threshold.
        for (float t = 0f; t < seconds; t += 0.1f)
        {
            Engine.RunFrame(0.1f);
        }
    }

    private static string Shown(GameObject[] objects)
    {
        // Active names in array order, joined by commas, or "" when none is shown; comparing with
        // one name proves exactly that one is shown.
        return string.Join(",", objects.Where(o => o.activeSelf).Select(o => o.name));
    }

    private int Count(string printed)
    {
        // Lines are trimmed, so a trailing '\r' from a Windows line end still matches.
        return this.output.ToString().Split('\n').Count(l => l.Trim() == printed);
    }

    [Fact]
    public void Splash_ResetsTimeAndLoadsMainMenuAfterFiveSeconds()
    {
        // A scale of 0.5 set before loading lets the test see the splash script put it back to 1.
        // Scenes.Load is used instead of Load<T>, so no frame runs before Wait.
        Time.timeScale = 0.5f;
        Scenes.Load(0);
        Wait(4.8f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Application.isLoadingLevel);
        Wait(0.4f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenu_ShowsPointsSwapsOptionsAndOpensStore()
    {
        PlayerPrefs.SetInt("points", 120);
        mainmenu menu = Load<mainmenu>(1);
        Assert.Equal("120", menu.scoreText.text);
        menu.optns();
        Assert.True(menu.options.activeSelf && !menu.main.activeSelf);
        menu.backtomainu();
        Assert.True(menu.main.activeSelf && !menu.options.activeSelf);
        menu.playy();
        Assert.True(menu.store.activeSelf);
    }

    [Fact]
    public void QuitPrompt_OpensOnEscapeOrQuitAndAnswersNoAndYes()
    {
        mainmenu menu = Load<mainmenu>(1);
        // GetKeyDown sees the key only during this frame, since RunFrame clears the keys at its
        // end.
        Engine.PressKey(KeyCode.Escape);
        Engine.RunFrame(0.1f);
        Assert.True(menu.quitmenu.activeSelf && !menu.main.activeSelf);
        menu.no();
        Assert.True(menu.main.activeSelf && !menu.quitmenu.activeSelf);
        menu.Quit();
        Assert.True(menu.quitmenu.activeSelf && !menu.main.activeSelf);
        // Count covers everything printed since the constructor, loading and Start included.
        Assert.Equal(2, this.Count("AdsManager: interstitial ad asked for"));
        Assert.False(Application.hasQuit);
        menu.yes();
        Assert.True(Application.hasQuit);
        // Application is static, so the flag is cleared for the tests that follow.
        Application.hasQuit = false;
    }

    [Fact]
    public void Reward_AsksARewardedAdEachClickAndAnExtraOneThreeTimes()
    {
        mainmenu menu = Load<mainmenu>(1);
        for (int i = 0; i < 4; i++)
        {
            menu.reward();
        }
        Assert.Equal(4, this.Count("AdsManager: rewarded video ad asked for"));
        Assert.Equal(3, this.Count("AdsManager: interstitial ad asked for"));
        Assert.Equal(3, PlayerPrefs.GetInt("ThreeTimer"));
    }

    [Fact]
    public void StoreLinks_OpenBothAddresses()
    {
        mainmenu menu = Load<mainmenu>(1);
        menu.rateus();
        menu.moregame();
        Assert.Equal(1, this.Count("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.shootergame"));
        Assert.Equal(1, this.Count("Application.OpenURL: https://play.google.com/store/apps/dev?id=0000000000000000000"));
    }

    [Fact]
    public void Click_AsksForSceneNine()
    {
        Load<mainmenu>(1).click();
        // The test checks only the request: index 9 lies past Scenes.names, and Program would
        // refuse it.
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void StoreBrowsing_ShowsOneGunAtATimeHidesOwnedBuyButtonsAndCloses()
    {
        // The store's total is expected to show the points key with a ": " prefix; the buying
        // tests charge totalpoints.
        PlayerPrefs.SetInt("points", 250);
        foreach (string gun in new[] { "shotgun", "ak47", "m4", "sniper" })
        {
            PlayerPrefs.SetInt(gun, 1);
        }
        storescreen store = Load<storescreen>(1);
        Assert.Equal(": 250", store.totalScore.text);
        GameObject[] panels = { store.shotgun, store.ak47, store.m4, store.sniper };
        GameObject[] buttons = { store.buyyshotgun, store.buyak477, store.buym44, store.buysniperr };
        Action[] steps = { store.storedd, store.next1, store.next2, store.next3, store.back4, store.back3, store.back2 };
        // Gun index expected on show after each step: storedd opens the shotgun, the next handlers
        // move forward and the back handlers move back.
        int[] shown = { 0, 1, 2, 3, 2, 1, 0 };
        for (int i = 0; i < steps.Length; i++)
        {
            // Every buy button is shown again before each step, so finding the shown gun's button
            // hidden proves the step hid it; all four guns are owned.
            Array.ForEach(buttons, b => b.SetActive(true));
            steps[i]();
            Assert.Equal(panels[shown[i]].name, Shown(panels));
            Assert.False(buttons[shown[i]].activeSelf);
        }
        Assert.True(store.storescreened.activeSelf);
        Action[] closes = { store.mainback1, store.mainback2, store.mainback3, store.mainback4 };
        for (int i = 0; i < closes.Length; i++)
        {
            // Each close starts from its panel and the store screen both shown, so the check
            // proves that close hides both.
            panels[i].SetActive(true);
            store.storescreened.SetActive(true);
            closes[i]();
            Assert.False(panels[i].activeSelf || store.storescreened.activeSelf);
        }
    }

    [Fact]
    public void StoreBuying_SavesTheGunHidesItsButtonAndDeductsThePrice()
    {
        storescreen store = Load<storescreen>(1);
        Action[] buys = { store.buyshotgun, store.buyak47, store.buym4, store.buysniper };
        string[] keys = { "shotgun", "ak47", "m4", "sniper" };
        GameObject[] buttons = { store.buyyshotgun, store.buyak477, store.buym44, store.buysniperr };
        int[] prices = { 3500, 2500, 1500, 500 };
        for (int i = 0; i < buys.Length; i++)
        {
            // Seven points over the price, so a balance of 7 proves exactly the price was taken:
            // 3507 − 3500 for the shotgun.
            PlayerPrefs.SetInt("totalpoints", prices[i] + 7);
            buys[i]();
            Assert.Equal(1, PlayerPrefs.GetInt(keys[i]));
            Assert.False(buttons[i].activeSelf);
            Assert.Equal(7, PlayerPrefs.GetInt("totalpoints"));
        }
        Assert.False(store.notEnoughCoins.activeSelf);
    }

    [Fact]
    public void StoreGunChoice_SavesTheGunAndLoadsLevelSelection()
    {
        storescreen store = Load<storescreen>(1);
        Action[] selects = { store.selectPistol, store.selectshotgun, store.selectak47, store.selectm4, store.selectsniper };
        string[] keys = { "Gun0", "Gun2", "Gun3", "Gun4", "Gun5" };
        for (int i = 0; i < selects.Length; i++)
        {
            // Resetting the level to 1 first means a 2 afterwards can only come from this
            // selection asking for LevelSelection.
            Application.loadedLevel = 1;
            selects[i]();
            Assert.Equal(1, PlayerPrefs.GetInt(keys[i]));
            Assert.Equal(2, Application.loadedLevel);
        }
    }

    [Fact]
    public void WeaponList_StartsWithThePistolAndBuysShowingTheChosenGun()
    {
        WeaponList list = Load<WeaponList>(1);
        GameObject[] guns = { list.sniper, list.tkiv, list.ak, list.shotgun, list.pistol };
        Assert.Equal("pistol", Shown(guns));
        Assert.True(list.equip.activeSelf && !list.buy.activeSelf);
        Action[] buys = { list.Dragonouv, list.TKIV, list.AK, list.Shotgun };
        GameObject[] proceeds = { list.proceedwithSniper, list.proceedwithtkiv, list.proceedwithAK, list.proceedwithShotgun };
        int[] prices = { 500, 1500, 2500, 3500 };
        // Keys in the order of buys: Dragonouv saves sniper, TKIV saves m4, AK saves ak47 and
        // Shotgun saves shotgun.
        string[] keys = { "sniper", "m4", "ak47", "shotgun" };
        for (int i = 0; i < buys.Length; i++)
        {
            list.purches.SetActive(true);
            PlayerPrefs.SetInt("totalpoints", prices[i] + 7);
            buys[i]();
            Assert.True(proceeds[i].activeSelf && !list.purches.activeSelf);
            Assert.Equal(7, PlayerPrefs.GetInt("totalpoints"));
            Assert.Equal(guns[i].name, Shown(guns));
            Assert.Equal(1, PlayerPrefs.GetInt(keys[i]));
            // An owned gun is not charged again.
            list.purches.SetActive(true);
            PlayerPrefs.SetInt("totalpoints", prices[i]);
            buys[i]();
            Assert.True(proceeds[i].activeSelf && !list.purches.activeSelf);
            Assert.Equal(prices[i], PlayerPrefs.GetInt("totalpoints"));
        }
        // The pistol costs nothing, and choosing it is expected to hide the no-coins message.
        list.nomorecoins.SetActive(true);
        list.Pistol();
        Assert.Equal("pistol", Shown(guns));
        Assert.False(list.nomorecoins.activeSelf);
    }

    [Fact]
    public void NotEnoughPoints_BuysNothingAndHidesTheMessageLater()
    {
        storescreen store = Load<storescreen>(1);
        WeaponList list = Find<WeaponList>();
        Action[] buys = { store.buyshotgun, store.buyak47, store.buym4, store.buysniper, list.Dragonouv, list.TKIV, list.AK, list.Shotgun };
        int[] prices = { 3500, 2500, 1500, 500, 500, 1500, 2500, 3500 };
        for (int i = 0; i < buys.Length; i++)
        {
            // The store shows its message itself and hides it after 4 s; the weapon list only hides
            // its message, after 3 s.
            GameObject message = i < 4 ? store.notEnoughCoins : list.nomorecoins;
            message.SetActive(i >= 4);
            // One point short of each price; the balance must stay unchanged.
            PlayerPrefs.SetInt("totalpoints", prices[i] - 1);
            buys[i]();
            Assert.Equal(prices[i] - 1, PlayerPrefs.GetInt("totalpoints"));
            // Just before the 4 s or 3 s mark the message must still show, and 0.2 s after it, it
            // must be gone.
            Wait(i < 4 ? 3.8f : 2.8f);
            Assert.True(message.activeSelf);
            Wait(0.4f);
            Assert.False(message.activeSelf);
        }
        Assert.True(list.purches.activeSelf);
        Assert.DoesNotContain(new[] { list.proceedwithSniper, list.proceedwithtkiv, list.proceedwithAK, list.proceedwithShotgun }, p => p.activeSelf);
        Assert.DoesNotContain(new[] { "shotgun", "ak47", "m4", "sniper" }, k => PlayerPrefs.GetInt(k) == 1);
    }

    /// <summary>
    /// Key prefix, by mode, whose number n unlocks lock n−1 of that mode; e.g. mode 3 with i = 0
    /// sets "mission3lock1" and expects "mode3locks[0]" hidden.
    /// </summary>
    private static readonly string[] lockKeys = { "levelComplete", "mode", "mission3lock", "mission4lock", "mission5lock", "mission6lock" };

    [Fact]
    public void LevelSelection_AnimatesTheSavedModeAndHidesEachUnlockedLock()
    {
        for (int mode = 0; mode < 6; mode++)
        {
            for (int i = 0; i < 5; i++)
            {
                // Clearing prefs and reloading each round leaves exactly one Mode key and one lock
                // key set for Start to read.
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("Mode" + (mode + 1), 1);
                PlayerPrefs.SetInt(lockKeys[mode] + (i + 1), 1);
                selectionLevel level = Load<selectionLevel>(2);
                GameObject[] buttons = { level.mode1Button, level.mode2Button, level.mode3Button, level.mode4Button, level.mode5Button, level.mode6Button };
                // Make leaves every button's Animator disabled, so exactly one enabled Animator
                // proves Start animated only the saved mode.
                Assert.Equal("mode" + (mode + 1) + "Button", buttons.Single(b => b.GetComponent<Animator>().enabled).name);
                // Lock objects start shown, since no locks field is in Scenes' hidden list, so
                // Single proves that one lock alone was hidden.
                Assert.Equal("mode" + (mode + 1) + "locks[" + i + "]", Engine.objects.Single(o => o.name.Contains("locks") && !o.activeSelf).name);
            }
        }
    }

    [Fact]
    public void ModePanels_SaveTheModeAnimateItsButtonAndOpenAndCloseItsPanel()
    {
        selectionLevel level = Load<selectionLevel>(2);
        Action[] opens = { level.mode1, level.mode2, level.mode3, level.mode4, level.mode5, level.mode6 };
        Action[] backs = { level.backmode, level.backmode1, level.backmode2, level.backmode3, level.backmode4, level.backmode5 };
        GameObject[] buttons = { level.mode1Button, level.mode2Button, level.mode3Button, level.mode4Button, level.mode5Button, level.mode6Button };
        for (int mode = 0; mode < 6; mode++)
        {
            for (int other = 1; other <= 6; other++)
            {
                // All six Mode keys are set before each open, so finding only one left at 1 proves
                // the handler cleared the others.
                PlayerPrefs.SetInt("Mode" + other, 1);
            }
            opens[mode]();
            Assert.Equal(mode + 1, Enumerable.Range(1, 6).Single(m => PlayerPrefs.GetInt("Mode" + m) == 1));
            Assert.Equal(buttons[mode], buttons.Single(b => b.GetComponent<Animator>().enabled));
            Assert.Equal(level.modes[mode], level.modes.Single(p => p.activeSelf));
            backs[mode]();
            Assert.DoesNotContain(level.modes, p => p.activeSelf);
        }
    }

    [Fact]
    public void LevelStart_KeepsTheLevelAndLoadsTheModeScene()
    {
        selectionLevel level = Load<selectionLevel>(2);
        Action<int>[] panels = { level.levelpannel, level.levelpannel2, level.levelpannel3, level.levelpannel4, level.levelpannel5, level.levelpannel6 };
        for (int mode = 0; mode < 6; mode++)
        {
            // The argument is a level number, kept in the static currentlvl; mode n is expected to
            // load the scene named "leveln".
            panels[mode](mode + 2);
            Assert.Equal(mode + 2, selectionLevel.currentlvl);
            Assert.Equal("level" + (mode + 1), Application.loadedLevelName);
        }
        level.back();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void GunSwitching_CyclesTheUnlockedGunsAndWraps()
    {
        PlayerPrefs.SetInt("Gun1", 0);
        PlayerPrefs.SetInt("Gun3", 1);
        PlayerPrefs.SetInt("Gun5", 1);
        game_play play = Load<game_play>(3);
        foreach (int gun in new[] { 1, 3, 5, 0, 1 })
        {
            // J counts only during the frame that follows, so each pass is exactly one switch;
            // index 0 after 5 shows the wrap.
            Engine.PressKey(KeyCode.J);
            Engine.RunFrame(0.1f);
            Assert.Equal(play.weapon_[gun], play.weapon_.Single(w => w.activeSelf));
        }
    }

    [Fact]
    public void ZoomSlider_FollowsTheCurrentWeaponOnlyWhileZoomed()
    {
        Zoomhold zoom = Load<Zoomhold>(3);
        // Weapon 2 got zoomFOV 40 from Scenes. While not zoomed, moving the slider to 0.5 must
        // leave both the FOV and the default maximum of 1 alone.
        zoom.fps.PlayerWeaponsComponent.currentWeapon = 2;
        WeaponBehavior weapon = zoom.fps.PlayerWeaponsComponent.weaponOrder[2].GetComponent<WeaponBehavior>();
        zoom.sliderVAlues.value = 0.5f;
        Engine.RunFrame(0.1f);
        Assert.Equal(40f, weapon.zoomFOV);
        Assert.Equal(1f, zoom.sliderVAlues.maxValue);
        zoom.fps.zoomed = true;
        Engine.RunFrame(0.1f);
        Assert.Equal(30f, zoom.sliderVAlues.minValue);
        Assert.Equal(40f, zoom.sliderVAlues.maxValue);
        Assert.Equal(zoom.sliderVAlues.value, weapon.zoomFOV);
        // Moving the slider down and back up keeps the range.
        zoom.sliderVAlues.value = 32f;
        Engine.RunFrame(0.1f);
        zoom.sliderVAlues.value = 38f;
        Engine.RunFrame(0.1f);
        Assert.Equal(38f, weapon.zoomFOV);
        Assert.Equal(30f, zoom.sliderVAlues.minValue);
    }

    [Fact]
    public void ZombieTrigger_WakesZom1OnceUntilTheFlagIsSetAgain()
    {
        attackcollider1 trigger = Load<attackcollider1>(3);
        // zom1 is in Scenes' hidden list, so it starts inactive.
        Assert.False(trigger.zom1.activeSelf);
        Engine.Trigger(trigger.gameObject, new Collider());
        Assert.True(trigger.zom1.activeSelf);
        trigger.zom1.SetActive(false);
        Engine.Trigger(trigger.gameObject, new Collider());
        Assert.False(trigger.zom1.activeSelf);
        PlayerPrefs.SetInt("zom", 1);
        Engine.Trigger(trigger.gameObject, new Collider());
        Assert.True(trigger.zom1.activeSelf);
    }

    [Fact]
    public void BackgroundWalkers_WalkBetweenTheirPointsTurnAndStop()
    {
        walked2 walker2 = Load<walked2>(3);
        walked3 walker3 = Find<walked3>();
        Transform[] walkers = { walker2.transform, walker3.transform };
        Action[] stops = { walker2.waked, walker3.waked };
        // Each walks 2.5% of the way from its first point to its second: 906 and 687 units.
        // A leg takes 0.5 s; each faces its second point leaving the first and turns back at the far end.
        float[][] limits = { new[] { 94f, 116.66f, -14f, 102f, 270f }, new[] { 109.82f, 127f, -20f, 277f, 100f } };
        for (int w = 0; w < walkers.Length; w++)
        {
            float[] steps = new float[50];
            float[] headings = new float[50];
            for (int i = 0; i < steps.Length; i++)
            {
                // Fifty frames of 0.02 s make one second, two legs of the walk.
                Engine.RunFrame(0.02f);
                steps[i] = walkers[w].position.x;
                headings[i] = walkers[w].localEulerAngles.y;
                Assert.InRange(steps[i], limits[w][0], limits[w][1]);
                Assert.Equal(limits[w][2], walkers[w].position.z);
            }
            // More than two distinct positions shows steady movement, not a jump between the ends.
            Assert.True(steps.Distinct().Count() > 2);
            Assert.True(headings.Contains(limits[w][3]) && headings.Contains(limits[w][4]));
            Assert.Equal("walk", walkers[w].GetComponent<Animation>().playing);
            stops[w]();
            Wait(0.3f);
            // After waked and 0.3 s more, x must still be the last sampled position.
            Assert.Equal(steps[49], walkers[w].position.x);
        }
    }

    [Fact]
    public void BackToMenu_LoadsSceneOne()
    {
        Load<backToSplash>(3).backTo();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MasterCheck_IsTrueInSinglePlayerAndTheSetValueInMultiplayer()
    {
        vp_Gameplay.isMaster = false;
        Assert.True(vp_Gameplay.isMaster);
        vp_Gameplay.isMultiplayer = true;
        Assert.True(vp_Gameplay.isMaster);
        vp_Gameplay.isMaster = false;
        Assert.False(vp_Gameplay.isMaster);
        vp_Gameplay.isMultiplayer = false;
        Assert.True(vp_Gameplay.isMaster);
        vp_Gameplay.isMultiplayer = true;
        Assert.False(vp_Gameplay.isMaster);
        // Single-player with isMaster true is restored, since the flags are static and later tests
        // would see them.
        vp_Gameplay.isMaster = true;
        vp_Gameplay.isMultiplayer = false;
    }
}
