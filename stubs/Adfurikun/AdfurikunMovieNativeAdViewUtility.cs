// Stand-in for the Adfurikun ad SDK's native movie ad view: plain, not rebuilt. Each call prints
// what it was asked; no movie is fetched or played.
using System;
using UnityEngine;

public class AdfurikunMovieNativeAdViewUtility : MonoBehaviour
{
    public void loadMovieNativeAdView()
    {
        Console.WriteLine("[ad] native movie view loaded");
    }

    public void setMovieNativeAdView(float x, float y, float width, float height)
    {
        Console.WriteLine($"[ad] native movie view placed at ({x}, {y}), {width}x{height}");
    }

    public void setMovieNativeAdViewFrame(float x, float y, float width, float height)
    {
        Console.WriteLine($"[ad] native movie view frame ({x}, {y}), {width}x{height}");
    }

    public void playMovieNativeAdView()
    {
        Console.WriteLine("[ad] native movie view playing");
    }

    public void hideMovieNativeAdView()
    {
        Console.WriteLine("[ad] native movie view hidden");
    }

    public void disposeResource()
    {
        Console.WriteLine("[ad] native movie view disposed");
    }
}
