/*
 * Drives the game scene through SceneTest's helpers (Saved, Held, Open, Tap, Turn and the Enter
 * helpers) and checks three things: what is shown, the PlayerPrefs the scene writes and the lines
 * it logs to Output. Each test seeds prefs first where it needs a saved game, then opens the scene
 * and acts. Host.Frame and Host.RunUntilIdle step frames where timing matters. Log lines are
 * matched by their prefixes, such as [scene], [ad], [open] and [sound]. Language and platform come
 * from the LANG and GAME_PLATFORM environment variables, and the item caption and review tests
 * show a change to either taking effect without reopening the scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test a job of shared/GAME.md, but for the puzzles, which have their own.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void OpeningLocksInputForTwoSecondsThenAppliesSavedFlags()
    {
        // Seeds a saved game where the seed is held and these flags are set; the asserts below
        // check that the start applies each one.
        Saved("Item_Seed_00", "setDoorLever", "setCookie00", "setMatch", "checkBathTab");
        PlayerPrefs.SetInt("HintCt", 7);
        UnityEngine.SceneManagement.SceneManager.LoadScene("GameScene");
        // After 24 frames a turn is still refused: turnR leaves the right button hidden, and both
        // turn buttons appear only once the scene settles.
        for (int frame = 0; frame < 24; frame++)
        {
            Host.Frame();
        }
        Game.turnR();
        Assert.False(Game.turnRBtn.activeSelf);
        Host.RunUntilIdle();
        Assert.True(Game.turnLBtn.activeSelf && Game.turnRBtn.activeSelf);
        // The start faces room 0. The saved cookie gives room 1 sp_Room01_02, the match gives room
        // 3 sp_Room03_01 and the solved bathtub gives the bathroom floor sp_Room05_01, the same
        // sprites PuzzleTests expect when each step is done live.
        Assert.True(Game.roomObjects[0].activeSelf);
        Assert.False(Game.roomObjects[1].activeSelf);
        Assert.False(Game.Btn_Get_Seed_00.activeSelf);
        Assert.False(Game.Image_Get_Seed_00.activeSelf);
        Assert.Same(Game.sp_Room01_02, Game.roomObjects[1].GetComponent<Image>().sprite);
        Assert.Same(Game.sp_Room03_01, Game.roomObjects[3].GetComponent<Image>().sprite);
        Assert.Same(Game.sp_Room05_01, Game.FloorPanel05.GetComponent<Image>().sprite);
        // The start also stores a store review address under Android_Review, and it keeps the
        // saved hint step rather than resetting it.
        Assert.StartsWith("market://details?id=", PlayerPrefs.GetString("Android_Review"));
        Assert.Equal(7, PlayerPrefs.GetInt("HintCt"));
    }

    [Fact]
    public void TurningWrapsRoundBothWays()
    {
        // Four rooms wrap both ways: left from room 0 reaches room 3, two rights from room 3 pass
        // room 0 and land on room 1, and a left returns to room 0 with its local x back at 0.
        Open();
        Tap(Game.turnL);
        Assert.Equal(new[] { false, false, false, true }, Game.roomObjects.Select(r => r.activeSelf));
        Tap(Game.turnR);
        Tap(Game.turnR);
        Assert.Equal(new[] { false, true, false, false }, Game.roomObjects.Select(r => r.activeSelf));
        Tap(Game.turnL);
        Assert.Equal(0f, Game.roomObjects[0].transform.localPosition.x);
        Assert.Equal(new[] { true, false, false, false }, Game.roomObjects.Select(r => r.activeSelf));
    }

    [Fact]
    public void ZoomingInAndBackAndEnteringAndLeavingEachFloor()
    {
        Open();
        Turn(3);
        // Zooming into the desk hides the turn buttons and shows the zoom-down button; zoomDown
        // undoes both.
        Tap(Game.Btn_R03_Desk00_00);
        Assert.True(Shown(Game.floor03Zoom00[2]));
        Assert.True(Game.zoomDBtn.activeSelf);
        Assert.False(Game.turnLBtn.activeSelf);
        Tap(Game.zoomDown);
        Assert.False(Shown(Game.floor03Zoom00[2]));
        Assert.True(Game.turnLBtn.activeSelf);
        Assert.False(Game.zoomDBtn.activeSelf);

        (Action enter, GameObject floor, GameObject room)[] floors =
        {
            (EnterKitchen, Game.FloorPanel04, Game.roomObjects[1]),
            (EnterBathroom, Game.FloorPanel05, Game.roomObjects[3]),
            (EnterGarden, Game.FloorPanel06, Game.roomObjects[2]),
        };
        // Each floor is entered from the room it replaces: the kitchen from room 1, the bathroom
        // from room 3 and the garden from room 2. zoomDown leads back to that same room and brings
        // the turn buttons back.
        foreach (var (enter, floor, room) in floors)
        {
            enter();
            Assert.True(Shown(floor));
            Assert.False(room.activeSelf);
            Assert.False(Game.turnLBtn.activeSelf);
            Tap(Game.zoomDown);
            Assert.False(Shown(floor));
            Assert.True(room.activeSelf);
            Assert.True(Game.turnLBtn.activeSelf);
        }
    }

    [Fact]
    public void ItemSlotCycleCaptionsAndTheWrongItemDoingNothing()
    {
        Open();
        // Picking up the spray fills slot 0, hides its pickup button and saves 1 under the item's
        // name.
        Tap(Game.Btn_R01_Get_Spray_00);
        Assert.Equal("Item_Spray_00", Slot(0));
        Assert.False(Game.Btn_Get_Spray_00.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Item_Spray_00"));

        // Tapping an unselected slot selects it at full alpha. The spray is the wrong item for the
        // kitchen door, so setDoorLever stays 0 and the spray stays in its slot.
        Tap(Items.pushItemBtn00);
        Assert.Equal("Item_Spray_00", Items.getSelectItemName());
        Assert.Equal(1f, Items.ItemListButton[0].GetComponent<Image>().color.a);
        Turn(1);
        Tap(Game.Btn_R01_KitchenDoor00_00);
        Tap(Game.Btn_R01_KitchenDoor00_01);
        Assert.Equal(0, PlayerPrefs.GetInt("setDoorLever"));
        Assert.Equal("Item_Spray_00", Slot(0));

        // Tapping the selected slot again opens its close-up with a caption. A third tap closes
        // the panel and deselects the slot, which drops its alpha to 0.4.
        Tap(Items.pushItemBtn00);
        Assert.True(CloseUp("Item_Spray_00").activeSelf);
        Assert.Equal("It's a spray of water.", Items.Text.GetComponent<Text>().text);
        Tap(Items.pushItemBtn00);
        Assert.False(Items.ItemPanel.activeSelf);
        Assert.False(CloseUp("Item_Spray_00").activeSelf);
        Assert.Equal(0.4f, Items.ItemListButton[0].GetComponent<Image>().color.a);

        // The caption follows LANG as it is at the moment of the tap: two taps (select, then
        // close-up) now give the Japanese caption without reopening the scene.
        Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
        Tap(Items.pushItemBtn00);
        Tap(Items.pushItemBtn00);
        Assert.Equal("水の入った霧吹きだ。", Items.Text.GetComponent<Text>().text);
        // The close-up's item button replaces the Item_Spray_00 close-up with the Item_Spray_01
        // one. pushCloseBtn then hides the caption box.
        Tap(Game.Btn_Item_Spray_00);
        Assert.True(CloseUp("Item_Spray_01").activeSelf);
        Assert.False(CloseUp("Item_Spray_00").activeSelf);
        Tap(Items.pushCloseBtn);
        Assert.False(Items.TextBox.activeSelf);
    }

    [Fact]
    public void HammerAndPlateCombineIntoTheCutter()
    {
        // The hammer is in slot 0 and the plate in slot 1. Two taps open the hammer close-up, the
        // third selects the plate, and the close-up's hammer button merges them into the cutter in
        // slot 0. Slot 1 is left empty and no movie panel is shown.
        Held("Item_Hammer_00", "Item_Plate_00");
        Open();
        Tap(Items.pushItemBtn00);
        Tap(Items.pushItemBtn00);
        Tap(Items.pushItemBtn01);
        Tap(Game.Btn_Item_Hammer_00);
        Assert.Equal(1, PlayerPrefs.GetInt("isHammerPlate"));
        Assert.Equal(new[] { "Item_Cutter_00", null }, new[] { Slot(0), Slot(1) });
        Assert.True(CloseUp("Item_Cutter_00").activeSelf);
        Assert.False(Game.Movie_Panel.activeSelf);
    }

    [Fact]
    public void TheLastKeyOpensTheDoorAndCreditSceneLoadsAfterTheFade()
    {
        Open();
        // The last key is taken straight from its garden button and selected for room 0's door.
        Tap(Game.Btn_R06_Get_LastKey_00);
        Tap(Game.Btn_R00_Door00_00);
        Tap(Items.pushItemBtn00);
        // Called directly rather than through Tap, so that frames can be stepped one at a time
        // until HappyEnd is saved, and the credit scene load can be checked as not yet logged at
        // that point.
        Game.Btn_R00_Door00_01();
        while (PlayerPrefs.GetInt("HappyEnd") == 0)
        {
            Host.Frame();
        }
        Assert.DoesNotContain("[scene] load CreditScene", Output);
        // The fade object is fetched while the game scene is still up. Once idle, the credit scene
        // load is logged, the fade is fully opaque and no GameManager remains.
        FadeManager fade = Find<FadeManager>();
        Host.RunUntilIdle();
        Assert.Contains("[scene] load CreditScene", Output);
        Assert.Equal(1f, fade.GetComponent<CanvasGroup>().alpha);
        Assert.True(Find<GameManager>() == null);
    }

    [Fact]
    public void NewspaperPagesStopWhenTheWindowIsLeft()
    {
        Open();
        // The bathroom window zoom plays newspaper pages over frames. After 96 frames at least one
        // page is shown; zoomDown then hides every page and returns to the bathroom floor.
        EnterBathroom();
        Game.Btn_R05_Window00_00();
        for (int frame = 0; frame < 24 * 4; frame++)
        {
            Host.Frame();
        }
        Assert.Contains(Game.Image_News, page => Shown(page));
        Tap(Game.zoomDown);
        Assert.DoesNotContain(Game.Image_News, page => Shown(page));
        Assert.True(Shown(Game.FloorPanel05));
    }

    [Fact]
    public void BonusRoundOpensEverythingAndItsFiveItemsLeadToTheBonusEnd()
    {
        Open();
        // The bonus button saves BonusGame and checkMachine as 1, hides the last-key pickup and
        // shows the extra items.
        Tap(Find<TitleBackBtnObject>().goBonusBtn);
        Assert.Equal(1, PlayerPrefs.GetInt("BonusGame"));
        Assert.Equal(1, PlayerPrefs.GetInt("checkMachine"));
        Assert.False(Game.Btn_Get_LastKey_00.activeSelf);
        Assert.True(Game.Btn_Get_ExtraItem_00.activeSelf && Game.Btn_Get_ExtraItem_04.activeSelf);
        // Taking the five extra items sets isExtraEnd. Two door taps then save BonusEnd and log
        // the credit scene load, with no item selected.
        Tap(Game.Btn_R00_Get_ExtraItem_00);
        Tap(Game.Btn_R02_Get_ExtraItem_01);
        Tap(Game.Btn_R03_Get_ExtraItem_02);
        Tap(Game.Btn_R04_Get_ExtraItem_03);
        Tap(Game.Btn_R05_Get_ExtraItem_04);
        Assert.Equal(1, PlayerPrefs.GetInt("isExtraEnd"));
        Tap(Game.Btn_R00_Door00_00);
        Tap(Game.Btn_R00_Door00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("BonusEnd"));
        Assert.Contains("[scene] load CreditScene", Output);
    }

    [Fact]
    public void FlagsAndItemsSurviveARestartPackedWithoutTheLastKey()
    {
        // Slots fill in pickup order: spray in 0, door lever in 1, match in 2 and last key in 3.
        // Using the lever on the kitchen door empties slot 1, but its item pref stays 1.
        Open();
        Tap(Game.Btn_R01_Get_Spray_00);
        Tap(Game.Btn_R03_Get_DoorLever_00);
        Tap(Game.Btn_R04_Get_Match_00);
        Tap(Game.Btn_R06_Get_LastKey_00);
        Turn(1);
        Tap(Game.Btn_R01_KitchenDoor00_00);
        Tap(Items.pushItemBtn01);
        Tap(Game.Btn_R01_KitchenDoor00_01);
        Assert.Null(Slot(1));
        Assert.Equal(1, PlayerPrefs.GetInt("Item_DoorLever_00"));

        // Reopening packs the saved items into the slots with no gaps: the spray, then the match.
        // The used lever and the last key are left out, item1 holds the match and item3 is empty.
        Open();
        Assert.Equal(new[] { "Item_Spray_00", "Item_Match_00", null, null, null }, Enumerable.Range(0, 5).Select(Slot));
        Assert.Equal("Item_Match_00", PlayerPrefs.GetString("item1"));
        Assert.Equal("", PlayerPrefs.GetString("item3"));
        // Pickup buttons of items already taken stay hidden after the restart, and room 1 keeps
        // the sprite of the fitted lever.
        Assert.False(Game.Btn_Get_DoorLever_00.activeSelf);
        Assert.False(Game.Btn_Get_LastKey_00.activeSelf);
        Assert.Same(Game.sp_Room01_01, Game.roomObjects[1].GetComponent<Image>().sprite);
    }

    [Fact]
    public void HintStepIsStoredAndReadBackOnStart()
    {
        // Taking the door lever and the match moves the saved hint step to 4, and the next start
        // reads that value back.
        Open();
        Tap(Game.Btn_R03_Get_DoorLever_00);
        Tap(Game.Btn_R04_Get_Match_00);
        Assert.Equal(4, PlayerPrefs.GetInt("HintCt"));
        Open();
        Assert.Equal(4, PlayerPrefs.GetInt("HintCt"));
    }

    [Fact]
    public void MenuHidesTheSideAdsAndShowsThemAgainOnClose()
    {
        // In Japanese, the first turn sets isNowAdfuri00. menuOpen hides custom-size ad 0 and sets
        // isNowAdfuri3, and menuClose reverses both, ending with ad 0 shown.
        Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
        Open();
        Tap(Game.turnL);
        Assert.True(GameManager.isNowAdfuri00);
        Tap(Game.menuOpen);
        Assert.True(Game.MenuCanvas.activeSelf);
        Assert.False(GameManager.isNowAdfuri00);
        Assert.True(GameManager.isNowAdfuri3);
        // Takes the last line that names ad 0, so lines for other ads logged after it do not
        // affect the check.
        Assert.EndsWith("[ad] custom-size ad 0 hidden", Output.Split('\n').Where(l => l.Contains("ad 0")).Last().Trim());
        Tap(Game.menuClose);
        Assert.False(Game.MenuCanvas.activeSelf);
        Assert.True(GameManager.isNowAdfuri00);
        Assert.False(GameManager.isNowAdfuri3);
        Assert.EndsWith("[ad] custom-size ad 0 shown", Output.Trim());
        // The hint button shows the ad registered under the id stored in GameManager.ad3.
        Tap(Game.showHintNative);
        Assert.EndsWith($"[ad] custom-size ad {GameManager.ad3} shown", Output.Trim());
    }

    [Fact]
    public void JapaneseRegistersEachAdSlotOnceAndShowsItAgainById()
    {
        // The turn, the desk zoom and back, the refrigerator and the menu each bring up ads. Ids 0
        // to 3 are assigned and exactly four "added at" lines appear, so showing ad 0 again after
        // zoomDown reuses its id instead of adding it once more.
        Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
        Open();
        Tap(Game.turnL);
        Tap(Game.Btn_R03_Desk00_00);
        Assert.False(GameManager.isNowAdfuri00);
        Tap(Game.zoomDown);
        Assert.True(GameManager.isNowAdfuri00);
        EnterKitchen();
        Tap(Game.Btn_R04_RefrigeratorAll00_00);
        Tap(Game.menuOpen);
        Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { GameManager.ad0, GameManager.ad1, GameManager.ad2, GameManager.ad3 });
        Assert.Equal(4, Output.Split('\n').Count(l => l.Contains(" added at ")));
        Assert.Contains("[ad] custom-size ad 0 shown", Output);
        Assert.DoesNotContain("native movie view playing", Output);
    }

    [Fact]
    public void OtherLanguagesShowTheNativeMovieView()
    {
        // With LANG not set by this test, the first turn plays the native movie view and no
        // custom-size ad is logged.
        Open();
        Tap(Game.turnL);
        Assert.True(GameManager.isNowAdfuri00);
        Assert.Contains("[ad] native movie view playing", Output);
        Assert.DoesNotContain("custom-size", Output);
    }

    [Fact]
    public void EffectsShareOneSourceAndSlidersSetAndSaveTheVolumes()
    {
        // A saved SEVol of 0.3 is applied on start, while the BGM source starts at 0.5.
        PlayerPrefs.SetFloat("SEVol", 0.3f);
        Open();
        SoundManager sound = SoundManager.Instance;
        Assert.Equal(0.3f, sound.audioSource.volume);
        Assert.Equal(0.5f, sound.bgmSource.volume);
        // Slider values take effect once the scene runs: after idle, both volumes match their
        // sliders and are saved as SEVol and BGMVol.
        sound.slider.value = 0.8f;
        sound.BgmSlider.value = 0.2f;
        Host.RunUntilIdle();
        Assert.Equal(0.8f, sound.audioSource.volume);
        Assert.Equal(new[] { 0.8f, 0.2f }, new[] { PlayerPrefs.GetFloat("SEVol"), PlayerPrefs.GetFloat("BGMVol") });
        Assert.Equal(0.2f, sound.bgmSource.volume);

        // Calls each public method whose name starts with Play, with no arguments, so every such
        // method must take none. It records the clip each call leaves on the shared effects
        // source; 25 distinct clips and no null mean each method plays its own clip through
        // audioSource.
        var clips = typeof(SoundManager).GetMethods().Where(m => m.Name.StartsWith("Play")).Select(m =>
        {
            m.Invoke(sound, null);
            return sound.audioSource.clip;
        }).ToList();
        Assert.Equal(25, clips.Distinct().Count());
        Assert.DoesNotContain(null, clips);
    }

    [Fact]
    public void TitleOtherAppsAndReviewButtonsOnEachPlatform()
    {
        Open();
        TitleBackBtnObject title = Find<TitleBackBtnObject>();
        ReviewBtnObject review = Find<ReviewBtnObject>();
        // On the platform in effect at the start, the other-apps button opens the apps page and
        // review opens the Android store address.
        Tap(title.goOtherApp);
        Tap(review.goReviewBtn);
        Assert.Contains("[open] http://apps.example/?page_id=1775", Output);
        Assert.Contains("[open] market://details?id=", Output);
        // Changing GAME_PLATFORM mid-test switches the review link to the App Store address at
        // once.
        Environment.SetEnvironmentVariable("GAME_PLATFORM", "IPhonePlayer");
        Tap(review.goReviewBtn);
        Assert.Contains("[open] https://itunes.apple.com/", Output);
        // On a Linux player neither button opens anything, judged by the count of [open] lines,
        // but the last tap still plays the decision sound at 0.5.
        Environment.SetEnvironmentVariable("GAME_PLATFORM", "LinuxPlayer");
        int opened = Output.Split('\n').Count(l => l.StartsWith("[open]"));
        Tap(title.goOtherApp);
        Tap(review.goReviewBtn);
        Assert.Equal(opened, Output.Split('\n').Count(l => l.StartsWith("[open]")));
        Assert.EndsWith("[sound] decisionAudio at volume 0.5", Output.Trim());
        // The title-back button loads the title scene, and no GameManager is left.
        Tap(title.pushTitleBackBtn);
        Assert.Contains("[scene] load TitleScene", Output);
        Assert.True(Find<GameManager>() == null);
    }

    [Fact]
    public void MysteryManagerAcceptsOnlyItsItemNames()
    {
        Open();
        MysteryManager mystery = MysteryManager.Instance;
        // isZoom_Door_00 accepts the door key and refuses Item_Mugcup_01 and null.
        // isZoom_Machine_00_Shine accepts Item_Mugcup_01 and refuses the door key.
        Assert.True(mystery.isZoom_Door_00("Item_DoorKey_00"));
        Assert.False(mystery.isZoom_Door_00("Item_Mugcup_01"));
        Assert.False(mystery.isZoom_Door_00(null));
        Assert.True(mystery.isZoom_Machine_00_Shine("Item_Mugcup_01"));
        Assert.False(mystery.isZoom_Machine_00_Shine("Item_DoorKey_00"));
    }
}
