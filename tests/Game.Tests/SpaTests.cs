// Jobs 10 to 15: the spa level's cream, nose spray, stones, necklace, pins and finish.
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the spa level's scripted objects with simulated touches and frames, then checks the
/// visible state and static flags they leave behind. Each test builds its scene from objects made
/// with Box and Obj and wires the component's public fields by hand. It activates the pieces with
/// Show, plays Touch, Drag, Tap and Frames, and asserts on active flags, renderer and collider
/// states, animator bools and positions. The last two tests check how the HomeBtnAppearance tick
/// count and AutoSwitch turn the completion flags from the earlier jobs into a level load.
/// </summary>
public class SpaTests : Level
{
    [Fact]
    public void CreamFadesTheSkinToneAndGoesHomeWhenReleasedEarly()
    {
        GameObject skin = Box("SkinTone", 2, 0), cream = Box("Cream", -2, 0);
        creamDrag drag = cream.AddComponent<creamDrag>();
        drag.skinTone = skin;
        drag.spray = Obj("Spray");
        drag.particles = Obj("Particles");
        drag.mytick = Obj("Tick");
        drag.myHint = Obj("Hint");
        Show(skin, cream, drag.myHint);
        // Touching the cream must switch the spray on and hide the hint straight away, before any
        // movement.
        Touch(TouchPhase.Began, -2, 0);
        Assert.True(drag.spray.activeSelf);
        Assert.False(drag.myHint.activeSelf);
        // A short drag only fades the skin tone slightly, leaving its alpha between 0.9 and 0.99.
        // On release the cream returns to its start at (-2, 0) with the spray off and the job not
        // done.
        Drag(-2, 0, 2, 0, 2);
        Assert.InRange(skin.GetComponent<SpriteRenderer>().color.a, 0.9f, 0.99f);
        Assert.Equal(new Vector3(-2, 0, 0), cream.transform.position);
        Assert.False(drag.spray.activeSelf || creamDrag.IsCreamDone);
        // This drag differs from the first one only in its final argument, 60, and afterwards the
        // skin tone must be inactive and the tick, particles and IsCreamDone all set.
        Drag(-2, 0, 2, 0, 2, 60);
        Assert.False(skin.activeSelf);
        Assert.True(drag.mytick.activeSelf && drag.particles.activeSelf && creamDrag.IsCreamDone);
        // Touching the cream again after the job is done still turns the spray on.
        Touch(TouchPhase.Began, 2, 0);
        Assert.True(drag.spray.activeSelf);
    }

    [Fact]
    public void NoseSprayWorksWhileTheNoseIsOnTheSpotAndItsEventTicks()
    {
        // The dump spot sits at y 2.5, close to the nose at y 2, and carries the Animator whose
        // "working" bool follows the spray.
        GameObject nose = Box("Nose", 0, 2), spot = Box("NoseDump", 0, 2.5f), bottle = Box("Bottle", -3, 0);
        nose.AddComponent<AudioSource>();
        noseAnimFunc anim = nose.AddComponent<noseAnimFunc>();
        anim.nose = NewSprite();
        anim.mytick = Obj("Tick");
        Animator working = spot.AddComponent<Animator>();
        bottle.AddComponent<AudioSource>();
        noseSprayBottle spray = bottle.AddComponent<noseSprayBottle>();
        spray.nose = nose;
        spray.noseDump = spot;
        spray.noseSpray = Obj("Spray");
        Show(nose, spot, bottle);
        Touch(TouchPhase.Began, -3, 0);
        Touch(TouchPhase.Moved, -2, 0);
        // The spray and the working bool are expected only while the bottle is being moved. Ending
        // the touch clears both and puts the bottle back at (-3, 0).
        Assert.True(spray.noseSpray.activeSelf && working.GetBool("working"));
        Touch(TouchPhase.Ended, -2, 0);
        Assert.False(spray.noseSpray.activeSelf || working.GetBool("working"));
        Assert.Equal(new Vector3(-3, 0, 0), bottle.transform.position);
        // Stands in for the animation event. The nose must then take the sprite held in anim.nose
        // and set both the tick and the static noseDone.
        nose.SendMessage("NoseAnimDone");
        Assert.Same(anim.nose, nose.GetComponent<SpriteRenderer>().sprite);
        Assert.True(anim.mytick.activeSelf && noseAnimFunc.noseDone);
    }

    [Fact]
    public void StonesOnAllThreeSlotsStartThemAndTick()
    {
        GameObject stone = Box("Stone", -4, -3), mark = Box("Mark", 4, -3);
        stone.AddComponent<AudioSource>();
        StoneDrag drag = stone.AddComponent<StoneDrag>();
        // Each slot starts with its renderer and Animator disabled, so the assertions can see a
        // slot being filled and, later, being started.
        GameObject Slot(string name, float x)
        {
            GameObject slot = Box(name, x, 2);
            slot.GetComponent<Renderer>().enabled = false;
            slot.AddComponent<Animator>().enabled = false;
            Show(slot);
            return slot;
        }
        drag.stoneL = Slot("L", -2);
        drag.stoneT = Slot("T", 0);
        drag.stoneR = Slot("R", 2);
        drag.hint1 = Obj("Hint1");
        drag.hint2 = Obj("Hint2");
        drag.hint3 = Obj("Hint3");
        drag.mytick = Obj("Tick");
        Animator fall = mark.AddComponent<Animator>();
        myclick click = mark.AddComponent<myclick>();
        click.mymark = Obj("MyMark");
        Show(stone, mark, click.mymark);
        // Picking up the stone shows all three hints at once.
        Touch(TouchPhase.Began, -4, -3);
        Assert.True(drag.hint1.activeSelf && drag.hint2.activeSelf && drag.hint3.activeSelf);
        Touch(TouchPhase.Moved, -2, 2);
        Touch(TouchPhase.Ended, -2, 2);
        // A drop on the left slot reveals that slot and sets only s1. It also hides hint1 and
        // hint2, while s2 stays false.
        Assert.True(drag.stoneL.GetComponent<Renderer>().enabled && StoneDrag.s1);
        Assert.False(drag.hint1.activeSelf || drag.hint2.activeSelf || StoneDrag.s2);
        // Tapping the mark before all three slots are filled must leave its "fall" bool unset.
        Tap(4, -3);
        Assert.False(fall.GetBool("fall"));
        Drag(-4, -3, 2, 2, 1);
        Drag(-4, -3, 0, 2, 1);
        // After the right and top drops, 25 frames pass before every slot Animator, the tick and
        // StoneDone are expected.
        Frames(25);
        Assert.True(drag.stoneL.GetComponent<Animator>().enabled && drag.stoneT.GetComponent<Animator>().enabled && drag.stoneR.GetComponent<Animator>().enabled);
        Assert.True(drag.mytick.activeSelf && StoneDrag.StoneDone);
        // Once the stones are done, the same tap sets "fall" and hides mymark.
        Tap(4, -3);
        Assert.True(fall.GetBool("fall"));
        Assert.False(click.mymark.activeSelf);
    }

    [Fact]
    public void FiveGemsOnTheirSlotsGiveTheNewNecklace()
    {
        GameObject main = Obj("Main"), mini = Obj("MiniGame"), necklace = Box("Necklace", 0, 0, 1, main);
        neklaceClick click = necklace.AddComponent<neklaceClick>();
        click.isNeklace = true;
        click.minigameObj = mini;
        click.Maingameobj = main;
        click.neklaceHint = Obj("Hint", 0, 0, 0, main);
        GameObject tick = Obj("Tick"), oldNecklace = Obj("Old"), newNecklace = Obj("New"), board = Obj("Board");
        // Each gem sits at x -4 and its slot at x 3 on the same row, y = i - 2, so gem 0 is at
        // (-4, -2) and slot 0 is at (3, -2). Slots start at alpha 0.3.
        for (int i = 0; i < 5; i++)
        {
            GameObject gem = Box("Gem" + i, -4, i - 2, 0.5f, mini), slot = Box("Slot" + i, 3, i - 2, 0.5f, mini);
            slot.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.3f);
            gem.AddComponent<AudioSource>();
            GemsPlacement place = gem.AddComponent<GemsPlacement>();
            place.myGem = slot;
            place.dumyGem = Obj("Dummy" + i, 0, 0, 0, mini);
            place.myDb = board;
            place.oldNaklace = oldNecklace;
            place.NewNaklace = newNecklace;
            place.mainGame = main;
            place.mytick = tick;
            Show(gem, slot, place.dumyGem);
        }
        Show(main, necklace, click.neklaceHint, oldNecklace, board);
        // Even with pincount preset to 3, four placed gems leave the necklace unfinished and the
        // fifth one finishes it.
        GemsPlacement.pincount = 3;
        // Tapping the necklace swaps the main scene for the mini game. It also hides the hint and
        // disables the necklace collider so it can't be tapped again.
        Tap(0, 0);
        Assert.True(mini.activeSelf);
        Assert.False(main.activeSelf || click.neklaceHint.activeSelf || necklace.GetComponent<Collider2D>().enabled);
        for (int i = 0; i < 4; i++) Drag(-4, i - 2, 3, i - 2);
        // The mini game's children go Gem0, Slot0, Dummy0, Gem1 and so on, so child 1 is Slot0. It
        // must turn from alpha 0.3 to opaque white once its gem lands.
        Assert.Equal(Color.white, mini.transform.GetChild(1).GetComponent<SpriteRenderer>().color);
        Assert.False(tick.activeSelf || GemsPlacement.IsneklaceDone);
        // The fifth gem shows the tick and the new necklace and brings back the main scene. It
        // hides the old necklace and the board.
        Drag(-4, 2, 3, 2);
        Assert.True(tick.activeSelf && newNecklace.activeSelf && main.activeSelf && GemsPlacement.IsneklaceDone);
        Assert.False(oldNecklace.activeSelf || board.activeSelf);
    }

    [Fact]
    public void FivePinsOnTheirDotsFinishAcupuncture()
    {
        GameObject main = Obj("Main"), mini = Obj("PinsGame"), trigger = Box("Pins", 0, 0, 1, main), board = Obj("Board", 0, 0, 0, mini);
        trigger.AddComponent<AudioSource>();
        pinsAnimFunc pins = trigger.AddComponent<pinsAnimFunc>();
        pins.PinsAnim = Obj("PinsAnim", 0, 0, 0, main);
        pins.pinsgOb = mini;
        pins.mainGameObj = main;
        Animator test = board.AddComponent<Animator>();
        pinsAnimFunc boardEvents = board.AddComponent<pinsAnimFunc>();
        boardEvents.ispinanim = true;
        boardEvents.pinsgOb = mini;
        boardEvents.mainGameObj = main;
        GameObject tick = Obj("Tick"), w1 = Obj("W1", 0, 0, 0, mini);
        for (int i = 0; i < 5; i++)
        {
            GameObject pin = Box("Pin" + i, -4, i - 2, 0.5f, mini), dot = Box("Dot" + i, 3, i - 2, 0.2f, mini);
            Obj("Glow", 3, i - 2, 0, dot).AddComponent<SpriteRenderer>().enabled = false;
            dot.GetComponent<Renderer>().enabled = false;
            dot.AddComponent<AudioSource>();
            pinTreatMent treat = pin.AddComponent<pinTreatMent>();
            treat.myDot = dot;
            treat.pinPoint = Box("Point", -4.5f, i - 2, 0.1f, pin);
            treat.mydb = board;
            treat.mytick = tick;
            // All three w fields share one object, so hiding any of them hides w1.
            treat.w1 = treat.w2 = treat.w3 = w1;
            Show(pin, dot, dot.transform.GetChild(0).gameObject, treat.pinPoint);
        }
        Show(main, trigger, board, w1);
        // The tap only starts PinsAnim and disables the trigger collider. The switch to the pins
        // game waits for the ActivatePinsMiniGame message sent next.
        Tap(0, 0);
        Assert.True(pins.PinsAnim.activeSelf);
        Assert.False(trigger.GetComponent<Collider2D>().enabled);
        trigger.SendMessage("ActivatePinsMiniGame");
        Assert.True(mini.activeSelf);
        Assert.False(main.activeSelf || trigger.activeSelf);
        Frames(1);
        // Each pin's point sits 0.5 left of the pin, at x -4.5, so a pin dropped at x 3.5 brings
        // its point to x 3, the centre of the dot on its row.
        for (int i = 0; i < 5; i++) Drag(-4, i - 2, 3.5f, i - 2);
        Assert.Equal(5, pinTreatMent.pinCount);
        // The pins game's children go Board, W1, Pin0, Dot0, so child 3 is Dot0. Its renderer
        // started disabled and must now be shown.
        Assert.True(mini.transform.GetChild(3).GetComponent<Renderer>().enabled);
        Assert.True(tick.activeSelf && test.GetBool("test"));
        Assert.False(w1.activeSelf);
        // The board's finalizedPin event sets acupunctureDone and returns from the pins game to
        // the main scene.
        board.SendMessage("finalizedPin");
        Assert.True(pinsAnimFunc.acupunctureDone && main.activeSelf);
        Assert.False(mini.activeSelf);
    }

    [Fact]
    public void FiveSpaTicksShowHomeAndAllStepsDoneSwitchTheLevel()
    {
        GameObject home = Box("Home", 4, 4), auto = Obj("AutoSwitch");
        home.GetComponent<Renderer>().enabled = home.GetComponent<Collider2D>().enabled = false;
        home.AddComponent<Animator>().enabled = false;
        AutoSwitch autoSwitch = auto.AddComponent<AutoSwitch>();
        autoSwitch.talrorelScene = true;
        autoSwitch.next = 9;
        // Each tick is a HomeBtnAppearance with commomCount 5, shown for one frame. Only the first
        // one has Auto set.
        for (int i = 0; i < 5; i++)
        {
            GameObject tick = Obj("Tick" + i);
            HomeBtnAppearance count = tick.AddComponent<HomeBtnAppearance>();
            count.isSpa = true;
            count.homeBtn = home;
            count.Auto = i == 0;
            count.commomCount = 5;
            count.autoSwitch = auto;
            Show(tick);
            Frames(1);
        }
        // After the fifth tick, the home button's renderer, collider and Animator are enabled,
        // countTasks is back to 0 and the AutoSwitch object is active.
        Assert.True(home.GetComponent<Renderer>().enabled && home.GetComponent<Collider2D>().enabled && home.GetComponent<Animator>().enabled);
        Assert.Equal(0, HomeBtnAppearance.countTasks);
        Assert.True(auto.activeSelf);
        // With the job flags still unset, the switch waits: three frames later the loaded level is
        // still 0.
        Frames(3);
        Assert.Equal(0, Application.loadedLevel);
        // Once every flag is set and pinCount reaches 5, one frame loads level 9. LooopingScene
        // becomes 6, and the flags and pinCount are cleared.
        noseAnimFunc.noseDone = StoneDrag.StoneDone = creamDrag.IsCreamDone = GemsPlacement.IsneklaceDone = StoneDrag.s1 = true;
        pinTreatMent.pinCount = 5;
        Frames(1);
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal(6, AppController.LooopingScene);
        Assert.False(noseAnimFunc.noseDone || StoneDrag.s1 || creamDrag.IsCreamDone);
        Assert.Equal(0, pinTreatMent.pinCount);
    }

    [Fact]
    public void SevenTicksShowHomeElsewhereAndAnEagerAutoSwitchLoadsAtOnce()
    {
        GameObject home = Obj("Home"), back = Obj("Back"), pad = Obj("Pad");
        // With no commomCount set, the home button stays hidden through the first six ticks and
        // appears only after the seventh.
        for (int i = 0; i < 7; i++)
        {
            Assert.False(home.activeSelf);
            GameObject tick = Obj("Tick" + i);
            tick.AddComponent<HomeBtnAppearance>().homeBtn = home;
            Show(tick);
            Frames(1);
        }
        Assert.True(home.activeSelf);
        Assert.Equal(0, HomeBtnAppearance.countTasks);
        home.SetActive(false);
        test hide = pad.AddComponent<test>();
        hide.check = true;
        hide.home = home;
        hide.back = back;
        Show(pad);
        // With check set, disabling the pad shows both home and back.
        pad.SetActive(false);
        Assert.True(home.activeSelf && back.activeSelf);
        GameObject bottle = Box("Perfume", -2, 0);
        bottle.AddComponent<perfumeBottle>().myGem = Box("Gem", 2, 0);
        Show(bottle);
        Touch(TouchPhase.Began, -2, 0);
        // The perfume bottle follows the touch to (1, 1) and goes back to (-2, 0) on release when
        // it isn't dropped on the gem at (2, 0).
        Touch(TouchPhase.Moved, 1, 1);
        Assert.Equal(new Vector3(1, 1, 0), bottle.transform.position);
        Touch(TouchPhase.Ended, 1, 1);
        Assert.Equal(new Vector3(-2, 0, 0), bottle.transform.position);
        // An AutoSwitch without talrorelScene loads its next level after a single frame, with no
        // completion flags set.
        GameObject eager = Obj("Eager");
        eager.AddComponent<AutoSwitch>().next = 4;
        Show(eager);
        Frames(1);
        Assert.Equal(4, Application.loadedLevel);
    }
}
