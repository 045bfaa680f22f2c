// Stand-in for the game engine's assets and sound (UnityEngine): named sprites and clips, and an
// audio source whose Play prints the clip and volume in place of a speaker.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public float volume = 1f;

        public void Play()
        {
            Console.WriteLine($"[sound] {clip?.name} at volume {volume}");
        }

        public void Stop()
        {
            Console.WriteLine("[sound] stop");
        }
    }
}
