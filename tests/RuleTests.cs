/*
 * Checks the rules the game's input handlers share, using the same helpers as the other tests plus
 * Count, which counts Output lines that equal one exact text after trimming. The pattern pads lock
 * after a full wrong entry and reset once the scene runs, and code digits wrap. Solved puzzles and
 * running fades drop taps. PlayFusen lowers the effects volume and backVolume restores it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on: wrong patterns, wrapping digits, solved puzzles, fades, volume.</summary>
public class RuleTests : SceneTest
{
    private int Count(string line)
    {
        return Output.Split('\n').Count(l => l.Trim() == line);
    }

    [Fact]
    public void AWrongTapPatternLocksThenResetsForTheBathroomDoorAndTheBathtub()
    {
        // Both pads' items are saved as already used, so the door pad and the tub pad can be
        // reached directly.
        Saved("setButton00", "setHandle00");
        Open();
        Turn(3);
        Tap(Game.Btn_R03_BathroomDoor00_00);
        EnterBathroom();
        Tap(Game.Btn_R05_BathTab00_00);

        (Action<int> tap, GameObject[] marks, string sound, int[] answer, string solved)[] pads =
        {
            (Game.Btn_R03_TapBDoor, Game.imgNumObjBDoor, "[sound] pushButtonAudio at volume 0.5", new[] { 0, 2, 1, 2, 1, 0, 0, 1 }, "checkBDoorBtn"),
            (Game.Btn_R05_BathTabBtn00, Game.Image_BathCt, "[sound] Jaguchi at volume 0.5", new[] { 1, 1, 0, 1, 0, 1, 0, 0, 1 }, "checkBathTab"),
        };
        foreach (var (tap, marks, sound, answer, solved) in pads)
        {
            int sounds = Count(sound);
            // Each answer button b is replaced by 2 - b, which gives a wrong entry of full length;
            // for example the door's 0,2,1,... becomes 2,0,1,.... One extra tap follows, yet every
            // mark stays lit and only answer.Length sounds play (8 for the door, 9 for the tub),
            // so the extra tap was dropped. After idle the marks clear and the right pattern
            // solves the pad.
            foreach (int button in answer.Select(b => 2 - b))
            {
                tap(button);
            }
            tap(answer[0]);
            Assert.All(marks, mark => Assert.True(mark.activeSelf));
            Assert.Equal(sounds + answer.Length, Count(sound));
            Host.RunUntilIdle();
            Assert.DoesNotContain(marks, mark => mark.activeSelf);
            Taps(tap, answer);
            Assert.Equal(1, PlayerPrefs.GetInt(solved));
        }
    }

    [Fact]
    public void CodeDigitsWrapBackToTheirFirstSymbol()
    {
        Open();
        (Action<int> tap, GameObject[] images, Sprite[] symbols)[] codes =
        {
            (Game.Btn_R03_DeskNum00, Game.Image_Desk, Game.Sp_Desk_Num),
            (Game.Btn_R02_SofaAlpha00, Game.Image_Sofa, Game.Sp_Sofa_Num),
            (Game.Btn_R04_RefrigeNum00, Game.Image_Refrige, Game.Sp_Refrige_Num),
            (Game.Btn_R02_GDoorAlpha00, Game.Image_GDoor, Game.Sp_GDoor_Num),
            (Game.Btn_R06_BoxNum00, Game.Image_Box, Game.Sp_Box_Num),
            (Game.Btn_R06_MachineNum00, Game.Image_Machine, Game.Sp_Machine_Num),
        };
        foreach (var (tap, images, symbols) in codes)
        {
            // Tapping the first digit as many times as there are symbols brings it back to
            // symbols[0], and one more tap shows symbols[1]: each tap moves one symbol on and
            // wraps.
            Taps(tap, Enumerable.Repeat(0, symbols.Length).ToArray());
            Assert.Same(symbols[0], images[0].GetComponent<Image>().sprite);
            Tap(() => tap(0));
            Assert.Same(symbols[1], images[0].GetComponent<Image>().sprite);
        }

        EnterKitchen();
        Tap(Game.Btn_R04_Oven00_00);
        // An extra 8 turns on the first oven knob still solve the oven, so that knob comes round
        // after 8.
        Dial(Game.Btn_R04_OvenKnob, 8 + 2, 4, 3, 6);
        Assert.Equal(1, PlayerPrefs.GetInt("isOkKnob"));
    }

    [Fact]
    public void ASolvedPuzzleIgnoresFurtherTaps()
    {
        // With the desk and the door pad saved as solved, a digit tap leaves the first desk image
        // without a sprite, and a pad tap plays no button sound.
        Saved("checkDesk", "checkBDoorBtn");
        Open();
        Turn(3);
        Tap(Game.Btn_R03_Desk00_00);
        Assert.True(Shown(Game.floor03Zoom01[2]));
        Tap(() => Game.Btn_R03_DeskNum00(0));
        Tap(() => Game.Btn_R03_TapBDoor(0));
        Assert.Null(Game.Image_Desk[0].GetComponent<Image>().sprite);
        Assert.Equal(0, Count("[sound] pushButtonAudio at volume 0.5"));
    }

    [Fact]
    public void TapsWhileAFadeRunsAreIgnored()
    {
        Open();
        Turn(3);
        // These calls skip Tap, so they land one after another while the desk zoom's fade runs.
        // turnR, the candle zoom and zoomDown are all dropped, which leaves the desk zoom shown on
        // room 3.
        Game.Btn_R03_Desk00_00();
        Game.turnR();
        Game.Btn_R03_Candle00_00();
        Game.zoomDown();
        Host.RunUntilIdle();
        Assert.True(Game.roomObjects[3].activeSelf);
        Assert.True(Shown(Game.floor03Zoom00[2]));
        Assert.False(Shown(Game.floor03Zoom00[1]));
        Assert.True(Game.zoomDBtn.activeSelf);
    }

    [Fact]
    public void PlayFusenLowersTheVolumeToNoLessThanATenthUntilBackVolume()
    {
        Open();
        SoundManager sound = SoundManager.Instance;
        // Each PlayFusen lowers the effects volume: from 0.5 to about 0.2 (compared to five places
        // because of float error), then to 0.1, where it stops. Another sound keeps it there, and
        // backVolume restores 0.5.
        sound.PlayFusen();
        Assert.Equal(0.2f, sound.audioSource.volume, 5);
        sound.PlayFusen();
        Assert.Equal(0.1f, sound.audioSource.volume);
        sound.PlayDecisionAudio();
        Assert.Equal(0.1f, sound.audioSource.volume);
        sound.backVolume();
        Assert.Equal(0.5f, sound.audioSource.volume);

        // A slider change while the volume is lowered sets 0.8 after idle, and backVolume then
        // keeps 0.8: it restores the slider's value, not the earlier one.
        sound.PlayFusen();
        sound.slider.value = 0.8f;
        Host.RunUntilIdle();
        Assert.Equal(0.8f, sound.audioSource.volume);
        sound.backVolume();
        Assert.Equal(0.8f, sound.audioSource.volume);
    }
}
