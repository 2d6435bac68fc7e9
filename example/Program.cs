// The start: does the host's part for the main menu (builds it as the level holds it, runs frames, taps Play) and prints what the game did.
using System;
using StandIn;
using UnityEngine;

static class Program
{
    static void Main()
    {
        // Clears the earlier scene, time and input and rereads PlayerPrefs, so each run starts
        // empty at level 0.
        Host.Reset();
        Texture2D blank = new Texture2D(100, 40, TextureFormat.RGBA32, false);
        // At 100 pixels per unit, the 100 by 40 texture spans 1 by 0.4 world units, the scale
        // AppController assumes.
        Sprite Blank() => Sprite.Create(blank, new Rect(0, 0, 100, 40), new Vector2(0.5f, 0.5f), 100);

        // Objects are made inactive, their fields set, then activated, as a loaded level does.
        GameObject camera = new GameObject("Main Camera");
        camera.SetActive(false);
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<Animator>();

        GameObject music = new GameObject("GamePlayM");
        music.SetActive(false);
        // 44100 * 60 samples at 44100 Hz make a clip 60 seconds long.
        music.AddComponent<SoundInit>().SoundClip = AudioClip.Create("theme", 44100 * 60, 1, 44100, false);

        GameObject admob = new GameObject("AdMob");
        admob.SetActive(false);
        GoogleMobileAdsDemoScript ads = admob.AddComponent<GoogleMobileAdsDemoScript>();

        GameObject play = new GameObject("Play");
        play.SetActive(false);
        play.transform.position = new Vector3(0, -1, 0);
        play.AddComponent<SpriteRenderer>().sprite = Blank();
        // The 2 by 1 box around (0, -1) contains the tapped point, so Physics2D.OverlapPoint finds
        // this collider.
        play.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
        play.AddComponent<Play>().sp = Blank();

        GameObject musicButton = new GameObject("Music");
        musicButton.SetActive(false);
        musicButton.transform.position = new Vector3(4, 3, 0);
        musicButton.AddComponent<SpriteRenderer>();
        musicButton.AddComponent<BoxCollider2D>();
        musicButton.AddComponent<AudioSource>().clip = AudioClip.Create("menu", 44100 * 30, 1, 44100, false);
        Musicbtn musicbtn = musicButton.AddComponent<Musicbtn>();
        musicbtn.on = Blank();
        musicbtn.off = Blank();
        musicButton.GetComponent<SpriteRenderer>().sprite = musicbtn.on;

        // Awake and OnEnable run object by object in this order, camera first.
        foreach (GameObject go in new[] { camera, music, admob, play, musicButton }) go.SetActive(true);
        // Ten frames let every Start and some Updates run before the state is read.
        Host.Frames(10);
        Console.WriteLine($"Main menu: level {Application.loadedLevel}, music playing: {music.GetComponent<AudioSource>().isPlaying}");

        // Host.Touch takes screen pixels, hence the conversion through the main camera.
        Vector3 tap = Camera.main.WorldToScreenPoint(play.transform.position);
        Console.WriteLine($"Tap Play at screen ({tap.x}, {tap.y})");
        Host.Touch(TouchPhase.Began, tap);
        Host.Frame();
        // Began and Ended come in separate frames at the same spot, as in a real tap.
        Host.Touch(TouchPhase.Ended, tap);
        Host.Frame();

        Console.WriteLine($"Interstitial requests to AdMob: {ads.interstitialRequests}");
        // Find sees only live active objects, and a destroyed Play object converts to false.
        Console.WriteLine($"Level {Application.loadedLevel} loaded; music kept: {(bool)GameObject.Find("GamePlayM")}, Play button gone: {!play}");
    }
}
