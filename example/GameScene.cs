// Builds the play scene, GameScene, as the editor's scene would: one object with each script, every
// public field filled with a blank, named object and wired to the others. No art.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>One close-up panel and one sprite per item name the scripts give.</summary>
    private static readonly string[] ItemNames =
    {
        "Item_Button_00", "Item_Coin_00", "Item_Cookie_00", "Item_CutMaterial_00", "Item_Cutter_00",
        "Item_DoorLever_00", "Item_ExtraItem_00", "Item_ExtraItem_01", "Item_ExtraItem_02", "Item_ExtraItem_03",
        "Item_ExtraItem_04", "Item_GardenKey_00", "Item_Hammer_00", "Item_Handle_00", "Item_LastKey_00",
        "Item_Lemon_00", "Item_Match_00", "Item_Material_00", "Item_Plate_00", "Item_Seed_00",
        "Item_SmallKey_00", "Item_Soap_00", "Item_Spray_00", "Item_Spray_01", "Item_Spray_02",
        "Item_TeaPot_00", "Item_TeaPot_01",
    };

    // The names the scripts test; null keeps the field-and-index name.
    private static readonly Dictionary<string, string[]> names = new Dictionary<string, string[]>
    {
        ["roomObjects"] = new[] { "Room00", "Room01", "Room02", "Room03" },
        ["ItemSprite"] = ItemNames,
        ["ItemTargetPanel"] = ItemNames,
        ["floor03Zoom00"] = new[] { "R03_BathroomDoor00_00", "R03_Candle00_00", "R03_Desk00_00", "R03_FlowerPot02_00" },
        ["floor03Zoom01"] = new[] { "R03_BathroomDoor00_01", "R03_Candle00_01", "R03_Desk00_01" },
        ["floor03Zoom02"] = new[] { "R03_BathroomDoor00_02" },
        ["floor04Zoom00"] = new[] { "R04_Diffuser01_00", "R04_FlowerPot03_00", "R04_Kettle00_00", "R04_Oven00_00", "R04_RefrigeratorAll00_00", "R04_Table00_00" },
        ["floor04Zoom01"] = new[] { "R04_Freezer00_01", "R04_Oven00_01", "R04_Refrigerator00_01", "R04_Table00_01" },
        ["floor04Zoom02"] = new[] { "R04_Oven00_02", "R04_Refrigerator00_02", "R04_Table00_02" },
        ["floor04Zoom03"] = new[] { "R04_Refrigerator00_03" },
        ["floor05Zoom00"] = new[] { null, null, null, null, "R05_Window00_00" },
    };

    // Every index the scripts use, plus one.
    private static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        ["ItemListButton"] = 5, ["Image_Desk"] = 4, ["Sp_Desk_Num"] = 4, ["imgNumObjBDoor"] = 8,
        ["Image_Sofa"] = 3, ["Sp_Sofa_Num"] = 7, ["Image_BathCt"] = 9, ["Image_Refrige"] = 4,
        ["Sp_Refrige_Num"] = 10, ["Image_Knob"] = 4, ["Image_GDoor"] = 7, ["Sp_GDoor_Num"] = 7,
        ["Image_Box"] = 12, ["Sp_Box_Num"] = 3, ["SoapArray"] = 5, ["Image_Machine"] = 4,
        ["Sp_Machine_Num"] = 10, ["Image_News"] = 9,
        ["floor00Zoom00"] = 5, ["floor00Zoom01"] = 2, ["floor00Zoom02"] = 1,
        ["floor01Zoom00"] = 5, ["floor01Zoom01"] = 3, ["floor01Zoom02"] = 1, ["floor01Zoom03"] = 1,
        ["floor02Zoom00"] = 4, ["floor02Zoom01"] = 2, ["floor02Zoom02"] = 2, ["floor02Zoom03"] = 1,
        ["floor05Zoom01"] = 2, ["floor05Zoom02"] = 1,
        ["floor06Zoom00"] = 3, ["floor06Zoom01"] = 3, ["floor06Zoom02"] = 2,
    };

    // Not active at the start.
    private static readonly string[] hiddenFields =
    {
        "Movie_Panel", "ItemPanel", "itemBackPanel", "ItemTargetPanel", "TextBox", "MenuCanvas",
    };

    /// <summary>
    /// Registers Build under the name GameScene, which Program.Main then loads.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("GameScene", Build);
    }

    private static void Build()
    {
        // The three managers exist before any field is filled, so Fill can hand them to the other
        // scripts' fields. HintManager is not in scripts, so its own public fields are never
        // filled.
        GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        ItemManager itemManager = new GameObject("ItemManager").AddComponent<ItemManager>();
        HintManager hintManager = new GameObject("HintManager").AddComponent<HintManager>();
        // The order matters: scripts[3] below must stay FadeManager.
        MonoBehaviour[] scripts =
        {
            gameManager,
            itemManager,
            new GameObject("SoundManager").AddComponent<SoundManager>(),
            new GameObject("FadeManager").AddComponent<FadeManager>(),
            new GameObject("MysteryManager").AddComponent<MysteryManager>(),
            new GameObject("TitleBackBtnObject").AddComponent<TitleBackBtnObject>(),
            new GameObject("ReviewBtnObject").AddComponent<ReviewBtnObject>(),
        };
        // The ad objects only need to exist in the scene; they are not in scripts, so their fields
        // are left as constructed.
        new GameObject("AdfurikunUtility").AddComponent<AdfurikunUtility>();
        new GameObject("AdfurikunMovieNativeAdViewUtility").AddComponent<AdfurikunMovieNativeAdViewUtility>();
        // The fade starts clear and FadeManager darkens it.
        scripts[3].gameObject.AddComponent<CanvasGroup>().alpha = 0f;

        foreach (MonoBehaviour script in scripts)
        {
            // DeclaredOnly skips inherited public fields, so only each script's own fields are
            // set. Every such field is overwritten, even one with an initializer.
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                field.SetValue(script, Fill(field.FieldType, field.Name, gameManager, itemManager, hintManager));
            }
        }

        // Starting at 1 leaves only Room00 active and hides Room01 to Room03.
        for (int i = 1; i < gameManager.roomObjects.Length; i++)
        {
            gameManager.roomObjects[i].SetActive(false);
        }
        // With the five soaps this puts them at x = 0, 100, 200, 300 and 400, so no two share a
        // position.
        for (int i = 0; i < gameManager.SoapArray.Length; i++)
        {
            gameManager.SoapArray[i].transform.position = new Vector2(100f * i, 0f);
        }
        gameManager.upTarPosObj00.transform.position = new Vector2(0f, 100f);
    }

    /// <summary>
    /// Two field names are checked before any type test because those fields must point at the
    /// managers' own objects rather than new blanks.
    /// </summary>
    private static object Fill(Type type, string field, GameManager gameManager, ItemManager itemManager, HintManager hintManager)
    {
        if (field == "ItemManager")
        {
            return itemManager.gameObject;
        }
        if (field == "GameObj")
        {
            return gameManager.gameObject;
        }
        // Every HintManager field gets the one shared instance.
        if (type == typeof(HintManager))
        {
            return hintManager;
        }
        if (type == typeof(GameObject))
        {
            return Blank(field, field);
        }
        if (type == typeof(GameObject[]))
        {
            // Each element gets its own blank, but the hiding rules in Blank test the field, not
            // the element name, so all elements of an array start alike.
            return Names(field).Select(name => Blank(field, name)).ToArray();
        }
        if (type == typeof(Sprite))
        {
            return new Sprite(field);
        }
        if (type == typeof(Sprite[]))
        {
            return Names(field).Select(name => new Sprite(name)).ToArray();
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip(field);
        }
        // An AudioSource or Slider gets a bare object with no Image or CanvasGroup, so Program's
        // Shown counts it visible whenever it is active.
        if (type == typeof(AudioSource))
        {
            return new GameObject(field).AddComponent<AudioSource>();
        }
        if (type == typeof(Slider))
        {
            return new GameObject(field).AddComponent<Slider>();
        }
        // Any other type gets null, so a string or other reference field not handled above ends up
        // null.
        return null;
    }

    private static IEnumerable<string> Names(string field)
    {
        // A listed name array wins. Otherwise an array of nulls as long as the lengths entry is
        // used, and a field in neither table gets length 0 and an empty array. Example: Image_Desk
        // has length 4 and yields Image_Desk[0] to Image_Desk[3].
        string[] given = names.GetValueOrDefault(field) ?? new string[lengths.GetValueOrDefault(field)];
        return given.Select((name, i) => name ?? $"{field}[{i}]");
    }

    // A blank object with an Image and a CanvasGroup, and a Text where one is read.
    private static GameObject Blank(string field, string name)
    {
        // Every blank gets an Image and a CanvasGroup because Program's Picture, Slots and Shown
        // read them.
        GameObject blank = new GameObject(name);
        blank.AddComponent<Image>();
        CanvasGroup group = blank.AddComponent<CanvasGroup>();
        // Only a field named exactly Text gets a Text component.
        if (field == "Text")
        {
            blank.AddComponent<Text>();
        }
        // These start active but fully transparent, so Find and FindObjectOfType still reach them
        // while Shown counts them hidden. Movie_Panel is excluded because hiddenFields hides it by
        // SetActive instead.
        if (field.StartsWith("floor") || field.StartsWith("FloorPanel") || (field.StartsWith("Movie_") && field != "Movie_Panel") || field == "Image_News")
        {
            group.alpha = 0f;
        }
        // The tests are on the field, so all 27 ItemTargetPanel panels start inactive together.
        if (hiddenFields.Contains(field) || field.Contains("ExtraItem") || field.StartsWith("Set_"))
        {
            blank.SetActive(false);
        }
        return blank;
    }
}
