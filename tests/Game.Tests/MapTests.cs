// Jobs 7 to 9: finished tasks unlocking levels, the level map's camera flight, and the scene buttons.
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class MapTests : Level
{
    /// <summary>
    /// Filling each task group and re-showing AllTask is expected to clear the group, hide the next
    /// button and leave the level locked; filling the group again unlocks the level a frame later,
    /// and the next button shows for every level except 6.
    /// </summary>
    [Fact]
    public void EachFinishedTaskGroupUnlocksItsLevel()
    {
        GameObject next = Obj("NextLevel"), tasks = Obj("Tasks");
        tasks.AddComponent<AllTask>().nextLevel = next;
        Show(next);
        foreach (var (group, level) in new[] { (AllTask.mamaCareTask, 2), (AllTask.checkUpTask, 3), (AllTask.babyBathing, 7), (AllTask.babySleepingTask, 8), (AllTask.babybornTasks, 6) })
        {
            Array.Fill(group, true);
            // Turning the tasks object off and on again is what the asserts expect to reset every
            // flag in the group.
            tasks.SetActive(false);
            Show(tasks);
            Assert.False(next.activeSelf);
            Assert.DoesNotContain(true, group);
            Frames(1);
            Assert.Equal(0, LevelUnlock.getLevelStatus(level));
            Array.Fill(group, true);
            Frames(1);
            Assert.Equal(1, LevelUnlock.getLevelStatus(level));
            Assert.Equal(level != 6, next.activeSelf);
        }
    }

    /// <summary>
    /// Puts the camera at a fixed start with size 6.4 and builds a map button for the level; both
    /// buttons go into levels so a tap can turn off their colliders.
    /// </summary>
    GoToLevel MapLevel(float x, int level, GameObject other)
    {
        Camera.main.transform.position = new Vector3(0, -0.09f, -10);
        Camera.main.orthographicSize = 6.4f;
        GameObject button = Box("Map" + level, x, 1);
        button.AddComponent<AudioSource>().clip = Clip();
        GoToLevel go = button.AddComponent<GoToLevel>();
        go.CamPosition = new Vector3(3, 2, -10);
        go.camsize = 3;
        go.level = level;
        go.levels = new[] { button, other };
        go.particles = Obj("Particles");
        go.stars = Obj("Stars");
        go.animparticles = Obj("AnimParticles");
        Show(button, other, go.stars, go.animparticles);
        return go;
    }

    [Fact]
    public void MapLevelTapFliesTheCameraThenLoadsTheLevel()
    {
        GameObject other = Box("Other", -3, 1);
        GoToLevel go = MapLevel(1, 5, other);
        Tap(1, 1);
        Assert.True(go.particles.activeSelf);
        Assert.False(Camera.main.GetComponent<Animator>().enabled);
        Assert.False(other.GetComponent<Collider2D>().enabled || go.GetComponent<Collider2D>().enabled);
        Assert.False(go.stars.activeSelf || go.animparticles.activeSelf);
        // At 48 frames the camera is expected about halfway from x = 0 to 3 (1.4 to 1.6) and from
        // size 6.4 to 3 (4.6 to 4.8), with no level loaded; 52 frames later level 5 loads.
        Frames(48);
        Assert.InRange(Camera.main.transform.position.x, 1.4f, 1.6f);
        Assert.InRange(Camera.main.orthographicSize, 4.6f, 4.8f);
        Assert.Equal(0, Application.loadedLevel);
        Frames(52);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void LevelSevenFliesToARandomLevelFromThreeToNine()
    {
        GoToLevel go = MapLevel(1, 5, Box("Other", -3, 1));
        go.level7 = true;
        Tap(1, 1);
        Frames(100);
        Assert.InRange(Application.loadedLevel, 3, 9);
    }

    /// <summary>A fresh level holding only the camera and this button; taps it and gives the level then loaded.</summary>
    static int Press<T>(Action<T> set) where T : MonoBehaviour, new()
    {
        // Reuses the current main camera and creates one only when there is none.
        if (!Camera.main) NewCamera();
        GameObject button = Box(typeof(T).Name, 0, 0);
        set(button.AddComponent<T>());
        Show(button);
        Tap(0, 0);
        return Application.loadedLevel;
    }

    /// <summary>
    /// Marks every spa step done and sets each counter to 3, so AssertSpaCleared can show that a
    /// button resets them all to false and zero.
    /// </summary>
    static void SpaDone()
    {
        noseAnimFunc.noseDone = pinsAnimFunc.acupunctureDone = StoneDrag.StoneDone = creamDrag.IsCreamDone = GemsPlacement.IsneklaceDone = true;
        StoneDrag.s1 = StoneDrag.s2 = StoneDrag.s3 = true;
        pinTreatMent.pinCount = GemsPlacement.pincount = HomeBtnAppearance.countTasks = 3;
    }

    static void AssertSpaCleared()
    {
        Assert.False(noseAnimFunc.noseDone || pinsAnimFunc.acupunctureDone || StoneDrag.StoneDone || creamDrag.IsCreamDone || GemsPlacement.IsneklaceDone);
        Assert.False(StoneDrag.s1 || StoneDrag.s2 || StoneDrag.s3);
        Assert.Equal(0, pinTreatMent.pinCount + GemsPlacement.pincount + HomeBtnAppearance.countTasks);
    }

    /// <summary>
    /// Each press checks the level loaded and the AppController statics the button writes,
    /// including the LooopingScene value each one sets.
    /// </summary>
    [Fact]
    public void SceneButtonsLoadTheirLevelAndSetTheirFlags()
    {
        Assert.Equal(4, Press<Next>(b => { b.SceneNo = 4; b.test = true; }));
        Assert.True(AppController.illyasScene);
        Assert.Equal(8, AppController.LooopingScene);

        // Pre-set so the switchScene press can be seen clearing them.
        AppController.isReadyToPaint = true;
        AppController.allSafiItems[2] = NewSprite();
        Assert.Equal(5, Press<switchScene>(b => { b.level = 5; b.isLooping = true; b.looping = 4; }));
        Assert.False(AppController.isReadyToPaint);
        Assert.Null(AppController.allSafiItems[2]);
        Assert.True(AppController.safiScene);
        Assert.Equal(4, AppController.LooopingScene);

        Assert.Equal(11, Press<goToCompitition>(b => b.isLooping = true));
        Assert.True(AppController.RjScene);
        Assert.Equal(3, AppController.LooopingScene);

        SpaDone();
        Assert.Equal(1, Press<backBtnForIos>(b => { b.level = 1; b.myLvl = true; }));
        Assert.True(AppController.chartBoostMainMenu);
        Assert.Equal(2, AppController.LooopingScene);
        AssertSpaCleared();

        SpaDone();
        Assert.Equal(8, Press<spaSceneEnd>(b => { }));
        AssertSpaCleared();

        Assert.Equal(6, Press<nextBtn>(b => b.next = 6));

        // After the Escape key is released, nothing new loads for 58 frames; four frames later
        // level 9 loads, and an AutoFade object is expected to appear and later be removed.
        NewCamera();
        Show(Obj("Escape"));
        GameObject.Find("Escape").AddComponent<SimpleEscape>().sceneNo = 9;
        Host.ReleaseKey(KeyCode.Escape);
        Frames(58);
        Assert.Equal(6, Application.loadedLevel);
        Frames(4);
        Assert.Equal(9, Application.loadedLevel);
        Frames(100);
        Assert.NotNull(GameObject.Find("AutoFade"));
        Frames(30);
        Assert.Null(GameObject.Find("AutoFade"));
    }
}
