/*
 * Solves the puzzles one test each, in the order they chain, so the items one test gets from Held
 * are the rewards of an earlier test. Each test starts from Held items or a fresh game, walks to
 * the spot and applies an item by tapping the spot, then a slot, then the spot's next button.
 * Codes are entered with Dial and tap patterns with Taps. Each test asserts the flag pref that a
 * step saves, the panel Shown afterwards and the reward that lands in a slot.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Each puzzle solved with its answer from GameManager's arrays, from its preconditions.</summary>
public class PuzzleTests : SceneTest
{
    [Fact]
    public void DeskCodeOpensTheDeskAndGivesTheDoorLever()
    {
        // The desk needs no item: its code alone saves checkDesk and swaps the closed desk panel
        // for the open one holding the door lever.
        Open();
        Turn(3);
        Tap(Game.Btn_R03_Desk00_00);
        Dial(Game.Btn_R03_DeskNum00, 1, 0, 3, 2);
        Assert.Equal(1, PlayerPrefs.GetInt("checkDesk"));
        Assert.True(Shown(Game.floor03Zoom01[2]));
        Assert.False(Shown(Game.floor03Zoom00[2]));
        Tap(Game.Btn_R03_Get_DoorLever_00);
        Assert.Equal("Item_DoorLever_00", Slot(0));
    }

    [Fact]
    public void DoorLeverOpensTheKitchenDoor()
    {
        // The lever, selected from slot 0 and used in the door's zoom, saves setDoorLever, empties
        // slot 0 and sets room 1's sprite to sp_Room01_01, as the restart test also expects.
        Held("Item_DoorLever_00");
        Open();
        Turn(1);
        Tap(Game.Btn_R01_KitchenDoor00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R01_KitchenDoor00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setDoorLever"));
        Assert.Null(Slot(0));
        Assert.Same(Game.sp_Room01_01, Game.roomObjects[1].GetComponent<Image>().sprite);
        Assert.True(Shown(Game.floor01Zoom01[1]));
    }

    [Fact]
    public void MatchLightsTheCandleAndShowsTheSeed()
    {
        // The match on the candle saves setMatch, sets room 3 to sp_Room03_01 and reveals the
        // seed, which goes into slot 0.
        Held("Item_Match_00");
        Open();
        Turn(3);
        Tap(Game.Btn_R03_Candle00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R03_Candle00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setMatch"));
        Assert.Same(Game.sp_Room03_01, Game.roomObjects[3].GetComponent<Image>().sprite);
        Assert.True(Shown(Game.floor03Zoom01[1]));
        Tap(Game.Btn_R03_Get_Seed_00);
        Assert.Equal("Item_Seed_00", Slot(0));
    }

    [Fact]
    public void FlowerPotTakesSeedAndSprayAndTheEmptySprayGivesTheButton()
    {
        // The seed in slot 0 goes into the pot first. The spray from slot 1 then waters it and
        // saves setSpray00, which ends with Item_Spray_02 in slot 0 and its close-up open.
        Held("Item_Seed_00", "Item_Spray_00");
        Open();
        Turn(1);
        Tap(Game.Btn_R01_FlowerPot00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R01_FlowerPot00_01);
        Assert.True(Shown(Game.floor01Zoom01[0]));
        Tap(Items.pushItemBtn01);
        Tap(Game.Btn_R01_FlowerPot00_02);
        Assert.Equal(1, PlayerPrefs.GetInt("setSpray00"));
        Assert.True(Shown(Game.floor01Zoom02[0]));
        Assert.Equal("Item_Spray_02", Slot(0));
        Assert.True(CloseUp("Item_Spray_02").activeSelf);
        // The empty spray's close-up button turns it into the button item, again in slot 0, with
        // no movie panel.
        Tap(Game.Btn_Item_Spray_02);
        Assert.Equal("Item_Button_00", Slot(0));
        Assert.True(CloseUp("Item_Button_00").activeSelf);
        Assert.False(Game.Movie_Panel.activeSelf);
    }

    [Fact]
    public void ButtonAndEightTapPatternOpenTheBathroomDoor()
    {
        // The button item fits the bathroom door and saves setButton00. An eight-tap pattern over
        // buttons 0 to 2 then saves checkBDoorBtn and shows the open door panel.
        Held("Item_Button_00");
        Open();
        Turn(3);
        Tap(Game.Btn_R03_BathroomDoor00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R03_BathroomDoor00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setButton00"));
        Taps(Game.Btn_R03_TapBDoor, 0, 2, 1, 2, 1, 0, 0, 1);
        Assert.Equal(1, PlayerPrefs.GetInt("checkBDoorBtn"));
        Assert.True(Shown(Game.floor03Zoom02[0]));
    }

    [Fact]
    public void SofaTakesTheHammerAndItsCodeGivesHandleAndPlate()
    {
        // The sofa needs two taps before the hammer can be used. After setHammer00, the
        // three-symbol code saves checkSofa, and the handle and plate fill slots 1 and 2 behind
        // the hammer, which stays in slot 0.
        Held("Item_Hammer_00");
        Open();
        Turn(2);
        Tap(Game.Btn_R02_Sofa00_00);
        Tap(Game.Btn_R02_Sofa00_01);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R02_Sofa00_02);
        Assert.Equal(1, PlayerPrefs.GetInt("setHammer00"));
        Assert.True(Shown(Game.floor02Zoom02[1]));
        Dial(Game.Btn_R02_SofaAlpha00, 1, 4, 5);
        Assert.Equal(1, PlayerPrefs.GetInt("checkSofa"));
        Assert.True(Shown(Game.floor02Zoom03[0]));
        Tap(Game.Btn_R02_Get_Handle_00);
        Tap(Game.Btn_R02_Get_Plate_00);
        Assert.Equal(new[] { "Item_Hammer_00", "Item_Handle_00", "Item_Plate_00" }, new[] { Slot(0), Slot(1), Slot(2) });
    }

    [Fact]
    public void BathtubTakesTheHandleAndItsPatternShowsTheSmallKeyBehindTheMirror()
    {
        // The handle goes on the tub, then a nine-tap pattern over buttons 0 and 1 saves
        // checkBathTab and changes the bathroom floor sprite. Back out on the floor, the mirror
        // opens onto the small key.
        Held("Item_Handle_00");
        Open();
        EnterBathroom();
        Tap(Game.Btn_R05_BathTab00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R05_BathTab00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setHandle00"));
        Taps(Game.Btn_R05_BathTabBtn00, 1, 1, 0, 1, 0, 1, 0, 0, 1);
        Assert.Equal(1, PlayerPrefs.GetInt("checkBathTab"));
        Assert.True(Shown(Game.floor05Zoom02[0]));
        Assert.Same(Game.sp_Room05_01, Game.FloorPanel05.GetComponent<Image>().sprite);
        Tap(Game.zoomDown);
        Tap(Game.Btn_R05_Mirror00_00);
        Assert.True(Shown(Game.floor05Zoom01[1]));
        Tap(Game.Btn_R05_Get_SmallKey_00);
        Assert.Equal("Item_SmallKey_00", Slot(0));
    }

    [Fact]
    public void RefrigeratorTakesTheSmallKeyAndItsCodeGivesLemonAndMaterial()
    {
        // The refrigerator takes two zoom taps before the small key fits. Its four-digit code then
        // puts the lemon and the material into slots 0 and 1.
        Held("Item_SmallKey_00");
        Open();
        EnterKitchen();
        Tap(Game.Btn_R04_RefrigeratorAll00_00);
        Tap(Game.Btn_R04_Refrigerator00_01);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R04_Refrigerator00_02);
        Assert.Equal(1, PlayerPrefs.GetInt("setSmallKey00"));
        Assert.True(Shown(Game.floor04Zoom02[1]));
        Dial(Game.Btn_R04_RefrigeNum00, 6, 4, 3, 4);
        Assert.Equal(1, PlayerPrefs.GetInt("checkRefrige"));
        Assert.True(Shown(Game.floor04Zoom03[0]));
        Tap(Game.Btn_R04_Get_Lemon_00);
        Tap(Game.Btn_R04_Get_Material_00);
        Assert.Equal(new[] { "Item_Lemon_00", "Item_Material_00" }, new[] { Slot(0), Slot(1) });
    }

    [Fact]
    public void WorkTableTakesMaterialThenCutterAndGivesTheCutMaterial()
    {
        // The material goes on the table first (setMaterial00), then the cutter from slot 1
        // (setCutter00). The cut material lands in slot 0.
        Held("Item_Material_00", "Item_Cutter_00");
        Open();
        EnterKitchen();
        Tap(Game.Btn_R04_Table00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R04_Table00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setMaterial00"));
        Assert.True(Shown(Game.floor04Zoom01[3]));
        Tap(Items.pushItemBtn01);
        Tap(Game.Btn_R04_Table00_02);
        Assert.Equal(1, PlayerPrefs.GetInt("setCutter00"));
        Assert.True(Shown(Game.floor04Zoom02[2]));
        Tap(Game.Btn_R04_Get_CutMaterial_00);
        Assert.Equal("Item_CutMaterial_00", Slot(0));
    }

    [Fact]
    public void OvenTakesTheCutMaterialAndFourKnobsBakeTheCookie()
    {
        // The cut material in the oven shows Set_CutMaterial_00. Setting the four knobs to the
        // answer saves isOkKnob and leaves the first knob at -90 degrees on z.
        Held("Item_CutMaterial_00");
        Open();
        EnterKitchen();
        Tap(Game.Btn_R04_Oven00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R04_Oven00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setCutMaterial00"));
        Assert.True(Game.Set_CutMaterial_00.activeSelf);
        Dial(Game.Btn_R04_OvenKnob, 2, 4, 3, 6);
        Assert.Equal(1, PlayerPrefs.GetInt("isOkKnob"));
        Assert.Equal(-90f, Game.Image_Knob[0].transform.eulerAngles.z);
        Assert.True(Shown(Game.floor04Zoom02[0]));
        Tap(Game.Btn_R04_Get_Cookie_00);
        Assert.Equal("Item_Cookie_00", Slot(0));
    }

    [Fact]
    public void PiggyBankTakesTheCookieAndGivesTheGardenKey()
    {
        // The cookie in the piggy bank saves setCookie00, sets room 1 to sp_Room01_02 and puts the
        // garden key straight into slot 0 without a pickup tap.
        Held("Item_Cookie_00");
        Open();
        Turn(1);
        Tap(Game.Btn_R01_Pig00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R01_Pig00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setCookie00"));
        Assert.Same(Game.sp_Room01_02, Game.roomObjects[1].GetComponent<Image>().sprite);
        Assert.Equal("Item_GardenKey_00", Slot(0));
        Assert.True(Shown(Game.floor01Zoom01[2]));
    }

    [Fact]
    public void GardenDoorTakesTheKeyAndItsSevenSymbolCode()
    {
        // The garden key fits first (setGardenKey00). The seven-symbol code then saves checkGDoor
        // and shows the door's next panel.
        Held("Item_GardenKey_00");
        Open();
        Turn(2);
        Tap(Game.Btn_R02_GardenDoor00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R02_GardenDoor00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setGardenKey00"));
        Assert.True(Shown(Game.floor02Zoom01[0]));
        Dial(Game.Btn_R02_GDoorAlpha00, 1, 0, 3, 5, 2, 6, 4);
        Assert.Equal(1, PlayerPrefs.GetInt("checkGDoor"));
        Assert.True(Shown(Game.floor02Zoom02[0]));
    }

    [Fact]
    public void BoxCodeGivesTheSoap()
    {
        // The garden box needs no item: its twelve-position code saves checkBox and shows the
        // soap.
        Open();
        EnterGarden();
        Tap(Game.Btn_R06_Box00_00);
        Dial(Game.Btn_R06_BoxNum00, 1, 1, 0, 2, 1, 1, 2, 0, 1, 1, 0, 2);
        Assert.Equal(1, PlayerPrefs.GetInt("checkBox"));
        Assert.True(Shown(Game.floor06Zoom01[0]));
        Tap(Game.Btn_R06_Get_Soap_00);
        Assert.Equal("Item_Soap_00", Slot(0));
    }

    [Fact]
    public void SoapBoxTakesTheSoapAndTheSwapPuzzleGivesTheTeapot()
    {
        // The soap goes into room 0's soap box. Six taps then rearrange the five soaps to the x
        // positions asserted below, save isSoapOK and show the teapot.
        Held("Item_Soap_00");
        Open();
        Tap(Game.Btn_R00_SoapBox00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R00_SoapBox00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setSoap00"));
        Taps(Game.Btn_R00_Soap, 0, 4, 1, 2, 3, 4);
        Assert.Equal(1, PlayerPrefs.GetInt("isSoapOK"));
        Assert.Equal(new[] { 300f, 200f, 100f, 400f, 0f }, System.Array.ConvertAll(Game.SoapArray, s => s.transform.position.x));
        Assert.True(Shown(Game.floor00Zoom02[0]));
        Tap(Game.Btn_R00_Get_TeaPot_00);
        Assert.Equal("Item_TeaPot_00", Slot(0));
    }

    [Fact]
    public void KettleMakesTheTea()
    {
        // The kettle turns the teapot into Item_TeaPot_01 in slot 0, saves setTeaPot00 and leaves
        // its pickup button hidden.
        Held("Item_TeaPot_00");
        Open();
        EnterKitchen();
        Tap(Game.Btn_R04_Kettle00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R04_Get_TeaPot_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setTeaPot00"));
        Assert.False(Game.Btn_Get_TeaPot_01.activeSelf);
        Assert.Equal("Item_TeaPot_01", Slot(0));
    }

    [Fact]
    public void TeaCupTakesTeaAndLemonAndTheCoinAppearsInTheFlowerPot()
    {
        // Tea goes on the cup, then lemon (setTeaPot01, then setLemon00). Two zoomDowns leave the
        // cup, and room 1's flower pot then opens onto the coin.
        Held("Item_TeaPot_01", "Item_Lemon_00");
        Open();
        EnterGarden();
        Tap(Game.Btn_R06_TeaCup00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R06_TeaCup00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setTeaPot01"));
        Assert.True(Shown(Game.floor06Zoom01[2]));
        Tap(Items.pushItemBtn01);
        Tap(Game.Btn_R06_TeaCup00_02);
        Assert.Equal(1, PlayerPrefs.GetInt("setLemon00"));
        Assert.True(Shown(Game.floor06Zoom02[1]));
        Assert.True(Game.zoomDBtn.activeSelf);
        Tap(Game.zoomDown);
        Tap(Game.zoomDown);
        Turn(1);
        Tap(Game.Btn_R01_FlowerPot00_00);
        Assert.True(Shown(Game.floor01Zoom03[0]));
        Tap(Game.Btn_R01_Get_Coin_00);
        Assert.Equal("Item_Coin_00", Slot(0));
    }

    [Fact]
    public void MachineTakesTheCoinAndItsCodeGivesTheLastKey()
    {
        // The coin in the machine saves setCoin00. The four-digit code then saves checkMachine and
        // shows the last key to take.
        Held("Item_Coin_00");
        Open();
        EnterGarden();
        Tap(Game.Btn_R06_Machine00_00);
        Tap(Items.pushItemBtn00);
        Tap(Game.Btn_R06_Machine00_01);
        Assert.Equal(1, PlayerPrefs.GetInt("setCoin00"));
        Dial(Game.Btn_R06_MachineNum00, 9, 4, 5, 8);
        Assert.Equal(1, PlayerPrefs.GetInt("checkMachine"));
        Assert.True(Shown(Game.floor06Zoom02[0]));
        Tap(Game.Btn_R06_Get_LastKey_00);
        Assert.Equal("Item_LastKey_00", Slot(0));
    }
}
