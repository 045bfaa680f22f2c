using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's world and PlayerPrefs are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs, English on an Android phone and no ad registered, with
/// GameScene built by the example. What the stand-ins print is kept in Output.
/// </summary>
public abstract class SceneTest
{
    private readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "scene-test-playerprefs.tsv"));
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Environment.SetEnvironmentVariable("GAME_PLATFORM", null);
        PlayerPrefs.DeleteAll();
        GameManager.isFirstAdfuri = GameManager.isFirstAdfuri01 = GameManager.isFirstAdfuri02 = GameManager.isFirstAdfuri3 = true;
        GameManager.isNowAdfuri00 = GameManager.isNowAdfuri01 = GameManager.isNowAdfuri02 = GameManager.isNowAdfuri3 = false;
        GameManager.intAdCt = 0;
        Console.SetOut(output);
        GameScene.Register();
    }

    protected string Output => output.ToString();

    protected static GameManager Game => Find<GameManager>();

    protected static ItemManager Items => Find<ItemManager>();

    protected static T Find<T>() where T : UnityEngine.Object
    {
        return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
    }

    /// <summary>Loads GameScene and runs it until the opening lock has ended.</summary>
    protected static void Open()
    {
        SceneManager.LoadScene("GameScene");
        Host.RunUntilIdle();
    }

    /// <summary>A tap, then frames until nothing is pending, as the example does after each line.</summary>
    protected static void Tap(Action tap)
    {
        tap();
        Host.RunUntilIdle();
    }

    /// <summary>Taps the numbered buttons in this order.</summary>
    protected static void Taps(Action<int> tap, params int[] buttons)
    {
        foreach (int button in buttons)
        {
            Tap(() => tap(button));
        }
    }

    /// <summary>Taps button i counts[i] times, as when dialling a code.</summary>
    protected static void Dial(Action<int> tap, params int[] counts)
    {
        Taps(tap, counts.SelectMany((count, button) => Enumerable.Repeat(button, count)).ToArray());
    }

    /// <summary>Saved flags, set before the scene opens or before a tap reads them.</summary>
    protected static void Saved(params string[] flags)
    {
        foreach (string flag in flags)
        {
            PlayerPrefs.SetInt(flag, 1);
        }
    }

    /// <summary>Items saved in the slots, in order, before the scene opens.</summary>
    protected static void Held(params string[] items)
    {
        for (int i = 0; i < items.Length; i++)
        {
            PlayerPrefs.SetString("item" + i, items[i]);
        }
    }

    protected static bool Shown(GameObject o)
    {
        return o.activeSelf && o.GetComponent<CanvasGroup>().alpha > 0f;
    }

    protected static string Slot(int i)
    {
        return Items.ItemListButton[i].GetComponent<Image>().sprite?.name;
    }

    protected static GameObject CloseUp(string item)
    {
        return Items.ItemTargetPanel.Single(p => p.name == item);
    }

    protected static void Turn(int room)
    {
        while (!Game.roomObjects[room].activeSelf)
        {
            Tap(Game.turnR);
        }
    }

    protected static void EnterKitchen()
    {
        Turn(1);
        Tap(Game.Btn_R01_KitchenDoor00_00);
        Tap(Game.Btn_R01_GoKitchen);
    }

    protected static void EnterBathroom()
    {
        Turn(3);
        Tap(Game.Btn_R03_BathroomDoor00_00);
        Tap(Game.Btn_R03_GoBathRoom);
    }

    protected static void EnterGarden()
    {
        Turn(2);
        Tap(Game.Btn_R02_GardenDoor00_00);
        Tap(Game.Btn_R02_GoGarden);
    }
}
