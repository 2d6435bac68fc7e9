// Test helper: clears the stand-in and the game's statics, builds objects as a level holds them, and plays touches at world points.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Level : IDisposable
{
    /// <summary>The game's statics as they stand before any test, arrays copied.</summary>
    static readonly Dictionary<FieldInfo, object> initialStatics = typeof(AppController).Assembly.GetTypes()
        .Where(type => !type.ContainsGenericParameters)
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsInitOnly && !field.IsLiteral)
        .ToDictionary(field => field, field => Copy(field.GetValue(null)));

    static object Copy(object value) => value is Array array ? array.Clone() : value;

    protected Level()
    {
        Host.PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        Host.Reset();
        foreach (var initial in initialStatics) initial.Key.SetValue(null, Copy(initial.Value));
        NewCamera();
    }

    public void Dispose()
    {
        File.Delete(Host.PrefsFile);
        Assert.Empty(Host.Exceptions);
    }

    /// <summary>The level's main camera at (0, 0, -10), size 5, with an animator.</summary>
    protected static GameObject NewCamera()
    {
        GameObject camera = Obj("Main Camera", 0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Animator>();
        camera.SetActive(true);
        return camera;
    }

    /// <summary>An inactive object at a world point, under parent if given.</summary>
    protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        if (parent) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>An inactive object with a sprite renderer and a box collider of that size.</summary>
    protected static GameObject Box(string name, float x, float y, float size = 1, GameObject parent = null)
    {
        GameObject go = Obj(name, x, y, 0, parent);
        go.AddComponent<SpriteRenderer>().sprite = NewSprite();
        go.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
        return go;
    }

    protected static void Show(params GameObject[] objects)
    {
        foreach (GameObject go in objects) go.SetActive(true);
    }

    /// <summary>A sprite on its own texture, every pixel of that colour (white by default), 100 pixels per unit.</summary>
    protected static Sprite NewSprite(int width = 4, int height = 4, Color? fill = null)
    {
        Texture2D texture = new Texture2D(width, height, TextureFormat.RGBA32, false);
        Color[] pixels = new Color[width * height];
        Array.Fill(pixels, fill ?? Color.white);
        texture.SetPixels(pixels);
        return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100);
    }

    protected static AudioClip Clip(float seconds = 1) => AudioClip.Create("clip", (int)(seconds * 1000), 1, 1000, false);

    protected static void Frames(int count) => Host.Frames(count);

    /// <summary>One frame with touch 0 at a world point (where it was, once a load took the camera).</summary>
    protected static void Touch(TouchPhase phase, float x, float y)
    {
        Camera camera = Camera.main;
        Host.Touch(phase, camera ? camera.WorldToScreenPoint(new Vector3(x, y, 0)) : Input.mousePosition);
        Host.Frame();
    }

    protected static void Tap(float x, float y)
    {
        Touch(TouchPhase.Began, x, y);
        Touch(TouchPhase.Ended, x, y);
    }

    /// <summary>Began at the start, steps Moved frames to the end, held there for hold more frames, then Ended.</summary>
    protected static void Drag(float x0, float y0, float x1, float y1, int steps = 5, int hold = 0)
    {
        Touch(TouchPhase.Began, x0, y0);
        for (int i = 1; i <= steps + hold; i++)
            Touch(TouchPhase.Moved, x0 + (x1 - x0) * Math.Min(i, steps) / steps, y0 + (y1 - y0) * Math.Min(i, steps) / steps);
        Touch(TouchPhase.Ended, x1, y1);
    }
}
