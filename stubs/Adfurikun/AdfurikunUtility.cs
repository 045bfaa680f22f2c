// Stand-in for the Adfurikun ad SDK: plain, not rebuilt. Each call prints what it was asked; no ad
// is fetched or drawn.
using System;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
    public static AdfurikunUtility instance;

    // Ids last as long as the process, as the SDK's registrations do, in the order GameManager counts.
    private static int nextId;

    public AdfurikunUtility()
    {
        instance = this;
    }

    /// <summary>Registers a custom-size ad at that rectangle, shows it and gives it the next id.</summary>
    public void addTest(float x, float y, float width, float height)
    {
        Console.WriteLine($"[ad] custom-size ad {nextId++} added at ({x}, {y}), {width}x{height}, shown");
    }

    public void showCustomSizeAd(int id)
    {
        Console.WriteLine($"[ad] custom-size ad {id} shown");
    }

    public void hideCustomSizeAd(int id)
    {
        Console.WriteLine($"[ad] custom-size ad {id} hidden");
    }
}
