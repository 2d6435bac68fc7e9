// Jobs 1 to 6: main menu, music, back key and dialogs, rate us, level select.
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

public class MenuTests : Level
{
    /// <summary>
    /// Set by Menu() for the tests to tap and inspect.
    /// </summary>
    GameObject play, rateDialog, quitDialog;
    GoogleMobileAdsDemoScript ads;

    /// <summary>The main menu: AdMob, Play, the back key's dialogs (rate us with its quit button, quit with yes and cross).</summary>
    void Menu()
    {
        GameObject admob = Obj("AdMob");
        ads = admob.AddComponent<GoogleMobileAdsDemoScript>();
        play = Box("Play", 0, 0);
        play.AddComponent<Play>().sp = NewSprite();
        rateDialog = Obj("RateDialog");
        Box("RateQuit", -3, -3, 1, rateDialog).AddComponent<RateDialog>();
        // The RateQuit child is switched on now, so it is live whenever EscapeScript shows the
        // rate dialog.
        rateDialog.transform.GetChild(0).gameObject.SetActive(true);
        quitDialog = Obj("QuitDialog");
        GameObject yes = Box("Yes", 3, -3, 1, quitDialog), cross = Box("Cross", 3, 3, 1, quitDialog);
        Quit quit = yes.AddComponent<Quit>();
        quit.cross = cross;
        quit.quitDialog = quitDialog;
        quit.play = play;
        // One box at (-4, 4) fills all four fields.
        quit.vol = quit.music = quit.more = quit.like = Box("Other", -4, 4);
        GameObject escape = Obj("Escape");
        EscapeScript back = escape.AddComponent<EscapeScript>();
        back.rateDialog = rateDialog;
        back.quitDialog = quitDialog;
        Show(admob, play, quit.vol, escape, cross, yes);
        Frames(1);
    }

    /// <summary>
    /// A Play tap requests one interstitial, loads level 2 and destroys the Play object, which then
    /// tests false.
    /// </summary>
    [Fact]
    public void PlayAsksForAnInterstitialThenLoadsLevelTwo()
    {
        Menu();
        GameObject kept = play;
        Tap(0, 0);
        Assert.Equal(1, ads.interstitialRequests);
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(kept);
    }

    /// <summary>
    /// With no RateUs stored, the back key opens the rate dialog and sets isRatus; Play then
    /// ignores taps, and the dialog's button quits.
    /// </summary>
    [Fact]
    public void BackKeyOpensRateDialogWhichBlocksPlayAndQuits()
    {
        Menu();
        Host.ReleaseKey(KeyCode.Escape);
        Frames(1);
        Assert.True(rateDialog.activeSelf);
        Assert.False(quitDialog.activeSelf);
        Assert.True(EscapeScript.isRatus);
        Tap(0, 0);
        Assert.Equal(0, ads.interstitialRequests);
        Assert.Equal(0, Application.loadedLevel);
        Tap(-3, -3);
        Assert.True(Host.Quitting);
    }

    /// <summary>
    /// With RateUs stored as 1, the back key opens the quit dialog instead, and Play's collider
    /// stays off until the cross closes it; a second back key and Yes then quit.
    /// </summary>
    [Fact]
    public void QuitDialogTurnsMenuOffUntilItsCrossClosesIt()
    {
        PlayerPrefs.SetInt("RateUs", 1);
        Menu();
        Host.ReleaseKey(KeyCode.Escape);
        Frames(2);
        Assert.True(quitDialog.activeSelf);
        Assert.True(EscapeScript.isRatus);
        Assert.False(play.GetComponent<Collider2D>().enabled);
        Tap(3, 3);
        Assert.False(quitDialog.activeSelf);
        Assert.False(EscapeScript.isRatus);
        Assert.True(play.GetComponent<Collider2D>().enabled);
        Assert.False(Host.Quitting);
        Host.ReleaseKey(KeyCode.Escape);
        Frames(1);
        Tap(3, -3);
        Assert.True(Host.Quitting);
    }

    /// <summary>
    /// Each tap flips isMusic and the sprite, except while isDialogue or isRatus is set, when music
    /// is left as it is.
    /// </summary>
    [Fact]
    public void VolbtnShowsAndFlipsMusicUnlessADialogIsOpen()
    {
        AppController.isMusic = false;
        GameObject button = Box("Vol", 2, 0);
        Volbtn vol = button.AddComponent<Volbtn>();
        vol.music = button.AddComponent<AudioSource>();
        vol.music.clip = Clip(30);
        vol.On = NewSprite();
        vol.Off = NewSprite();
        Show(button);
        SpriteRenderer shown = button.GetComponent<SpriteRenderer>();
        Assert.Same(vol.Off, shown.sprite);
        Tap(2, 0);
        Assert.True(AppController.isMusic);
        Assert.Same(vol.On, shown.sprite);
        Assert.True(vol.music.isPlaying);
        AppController.isDialogue = true;
        Tap(2, 0);
        Assert.True(AppController.isMusic);
        AppController.isDialogue = false;
        EscapeScript.isRatus = true;
        Tap(2, 0);
        Assert.True(vol.music.isPlaying);
    }

    /// <summary>
    /// One frame lets Musicbtn pick its sprite and play state from isMusic; taps while isRatus is
    /// set leave music unchanged.
    /// </summary>
    [Fact]
    public void MusicbtnFollowsItsSpriteAndFlipsOnTap()
    {
        AppController.isMusic = false;
        GameObject button = Box("Music", 2, 0);
        AudioSource music = button.AddComponent<AudioSource>();
        music.clip = Clip(30);
        Musicbtn toggle = button.AddComponent<Musicbtn>();
        toggle.on = NewSprite();
        toggle.off = NewSprite();
        Show(button);
        Frames(1);
        Assert.Same(toggle.off, button.GetComponent<SpriteRenderer>().sprite);
        Assert.False(music.isPlaying);
        Tap(2, 0);
        Assert.True(AppController.isMusic);
        Assert.True(music.isPlaying);
        EscapeScript.isRatus = true;
        Tap(2, 0);
        Assert.True(AppController.isMusic);
        EscapeScript.isRatus = false;
        Tap(2, 0);
        Assert.False(AppController.isMusic);
        Assert.False(music.isPlaying);
    }

    /// <summary>
    /// Shows a new GamePlayM object with a SoundInit so the test can see whether it plays or gives
    /// way to an existing one.
    /// </summary>
    GameObject Music()
    {
        GameObject music = Obj("GamePlayM");
        music.AddComponent<SoundInit>().SoundClip = Clip(60);
        Show(music);
        return music;
    }

    /// <summary>
    /// The first music object survives the load of level 3 and a second copy ends with no
    /// AudioSource; after an Audio object runs, the first is gone and a new copy gets its own
    /// AudioSource.
    /// </summary>
    [Fact]
    public void BackgroundMusicLastsThroughLoadsUntilAudioStopsIt()
    {
        GameObject first = Music();
        AudioSource player = first.GetComponent<AudioSource>();
        Assert.True(player.isPlaying && player.loop);
        Assert.Equal(0.8f, player.volume);
        Application.LoadLevel(3);
        Frames(1);
        Assert.True(first);
        Assert.Null(Music().GetComponent<AudioSource>());
        Show(Obj("Audio"));
        GameObject.Find("Audio").AddComponent<Audio>();
        Frames(1);
        Assert.False(first);
        Assert.NotNull(Music().GetComponent<AudioSource>());
    }

    /// <summary>
    /// RateBack stores RateUs as 0 when shown; a tap logs the touch path, opens the store page,
    /// hides the dialog and stores 1.
    /// </summary>
    [Fact]
    public void RateUsIsStoredOpensTheStoreAndHidesTheDialog()
    {
        GameObject dialog = Obj("RateDialog");
        Box("Rate", 0, 0, 1, dialog).AddComponent<RateBack>();
        dialog.transform.GetChild(0).gameObject.SetActive(true);
        Show(dialog);
        Frames(1);
        Assert.True(PlayerPrefs.HasKey("RateUs"));
        Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
        // Console output is captured only around the tap, then standard output is restored with
        // AutoFlush so later tests still print.
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        Tap(0, 0);
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Contains("UX/touch/RateUsDialog", log.ToString());
        Assert.Equal(new[] { "market://details?id=com.example.app" }, Host.OpenedUrls);
        Assert.False(dialog.activeSelf);
        // The stored value is expected to outlast Host.Reset().
        Host.Reset();
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
    }

    /// <summary>
    /// Level 1 is open and level 2 locked; a tap on the locked level neither sounds nor loads for
    /// 30 frames, while the open level plays the click and fades to scene 4 through an AutoFade
    /// overlay tinted with mycolor.
    /// </summary>
    [Fact]
    public void UnlockedLevelFadesIntoItsSceneAndLockedOneIgnoresTaps()
    {
        GameObject sound = Obj("Sound");
        AudioSource click = sound.AddComponent<AudioSource>();
        sound.AddComponent<soundHandLer>().clips = new[] { Clip(), Clip() };
        LevelUnlock Map(int levelNo, float x)
        {
            GameObject level = Box("Level" + levelNo, x, 0);
            LevelUnlock unlock = level.AddComponent<LevelUnlock>();
            unlock.levelNo = levelNo;
            // With sceneNo = levelNo + 3, level 1 loads scene 4.
            unlock.sceneNo = levelNo + 3;
            unlock.locky = Obj("Lock" + levelNo);
            unlock.mycolor = new Color(1, 0, 0, 1);
            Show(level);
            return unlock;
        }
        LevelUnlock first = Map(1, -2), second = Map(2, 2);
        Show(sound);
        Frames(1);
        Assert.False(first.locky.activeSelf);
        Assert.True(second.locky.activeSelf);
        Tap(2, 0);
        Frames(30);
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(click.isPlaying);
        Tap(-2, 0);
        Assert.True(click.isPlaying);
        Frames(8);
        SpriteRenderer overlay = GameObject.Find("AutoFade").GetComponent<SpriteRenderer>();
        // Eight frames after the tap the overlay is partly faded in and nothing has loaded; ten
        // frames later scene 4 is loaded and the overlay is nearly opaque.
        Assert.InRange(overlay.color.a, 0.3f, 0.7f);
        Assert.Equal(1, overlay.color.r);
        Assert.Equal(0, Application.loadedLevel);
        Frames(10);
        Assert.Equal(4, Application.loadedLevel);
        Assert.True(overlay.color.a > 0.8f);
        // A new camera at (3, 2, -10): the overlay follows it one unit in front (z = -9), 10 high,
        // drawn above the scene with a white texture, and it is gone 20 frames later.
        NewCamera().transform.position = new Vector3(3, 2, -10);
        Frames(1);
        Assert.Equal(new Vector3(3, 2, -9), overlay.transform.position);
        Assert.Equal(10, overlay.transform.localScale.y);
        Assert.True(overlay.sortingOrder > 0 && overlay.sprite.texture.GetPixel(0, 0) == Color.white);
        Frames(20);
        Assert.Null(GameObject.Find("AutoFade"));
        // Unlocking level 2 is expected to outlast Host.Reset(), while level 1 stays open.
        LevelUnlock.setLevelStatus(2);
        Host.Reset();
        Assert.Equal(1, LevelUnlock.getLevelStatus(1));
        Assert.Equal(1, LevelUnlock.getLevelStatus(2));
    }
}
