// Jobs 21 to 25: bath, check-up tools, mixing, swipes, and the notepad, lists and small helpers.
using StandIn;
using UnityEngine;
using Xunit;

public class CareTests : Level
{
    /// <summary>
    /// Reads the alpha of the object's SpriteRenderer, which is how the fading jobs below are
    /// measured.
    /// </summary>
    static float Alpha(GameObject go) => go.GetComponent<SpriteRenderer>().color.a;

    /// <summary>
    /// Replaces the whole colour, so red, green and blue become 1 along with the new alpha.
    /// </summary>
    static void Fade(GameObject go, float alpha) => go.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);

    [Fact]
    public void SpongeShowerAndTowelBathTheBaby()
    {
        // The bubble and the dirt share the point (0, 2), so a drag ending there lands on both
        // size-1 boxes.
        GameObject listener = Obj("Bath"), bubble = Box("Bubble", 0, 2), sponge = Box("Sponge", -4, -3), shower = Box("Shower", 4, -3), dirt = Box("Dirt", 0, 2);
        // Hidden first, so the check after the sponge drag shows that the drag switched it back
        // on.
        bubble.GetComponent<Renderer>().enabled = false;
        spoungeListner bath = listener.AddComponent<spoungeListner>();
        (bath.spunge, bath.shower, bath.allBubbles, bath.towerDroplet, bath.tick, bath.tick2) = (sponge, shower, new[] { bubble }, Obj("Droplets"), Obj("Tick"), Obj("Tick2"));
        (bath.notePad, bath.showerAnim) = (listener.AddComponent<Animator>(), shower.AddComponent<Animator>());
        sponge.AddComponent<DragSafi>().otherCollider = listener;
        shower.AddComponent<AudioSource>();
        showerDrag showering = shower.AddComponent<showerDrag>();
        (showering.otherCollider, showering.showerSprite) = (listener, NewSprite());
        dirt.AddComponent<dirtMask>().shower = shower;
        Show(listener, bubble, sponge, shower, dirt);
        // Five Moved steps from the sponge to the bubble, seven frames in all with Began and
        // Ended.
        Drag(-4, -3, 0, 2);
        Assert.True(bubble.GetComponent<Renderer>().enabled && bath.tick.activeSelf && bath.notePad.GetBool("itemDone") && bath.showerAnim.GetBool("go"));
        // The shower takes two steps to the dirt and is held there 55 more frames, 59 frames in
        // all; the alpha range checked for the dirt depends on this hold length.
        Drag(4, -3, 0, 2, 2, 55);
        Assert.False(bubble.activeSelf);
        Assert.True(bath.towerDroplet.activeSelf && bath.tick2.activeSelf && bath.showerAnim.GetBool("return"));
        Assert.Same(showering.showerSprite, shower.GetComponent<SpriteRenderer>().sprite);
        Assert.InRange(Alpha(dirt), 0.3f, 0.6f);

        GameObject dryer = Obj("Dryer"), towel = Box("Towel", -4, 3);
        towelListner dry = dryer.AddComponent<towelListner>();
        (dry.towel, dry.tick, dry.notePad) = (towel, Obj("TowelTick"), towel.AddComponent<Animator>());
        // The droplets are 1-unit boxes 0.3 apart, so the point (1.3, 0) lies inside all three:
        // their x spans are 0.5 to 1.5, 0.8 to 1.8 and 1.1 to 2.1.
        dry.droplets = new[] { Box("D0", 1, 0), Box("D1", 1.3f, 0), Box("D2", 1.6f, 0) };
        towel.AddComponent<DragSafi>().otherCollider = dryer;
        // The droplets are made active before the dryer and the towel.
        Show(dry.droplets);
        Show(dryer, towel);
        Assert.True(dry.notePad.GetBool("go"));
        // A 10-frame hold on the droplets leaves the tick off; the further 20-frame hold below
        // turns it on with itemDone.
        Drag(-4, 3, 1.3f, 0, 1, 10);
        Assert.False(dry.tick.activeSelf);
        Drag(-4, 3, 1.3f, 0, 1, 20);
        Assert.True(dry.tick.activeSelf && dry.notePad.GetBool("itemDone"));

        GameObject tap = Box("Tap", 4, 3);
        tap.AddComponent<AudioSource>();
        creamApplication cream = tap.AddComponent<creamApplication>();
        (cream.spray, cream.tick) = (Obj("Spray"), Obj("CreamTick"));
        tap.AddComponent<showerParticleActivator>().particle = Obj("Drops");
        Show(tap);
        Touch(TouchPhase.Began, 4, 3);
        Assert.True(cream.spray.activeSelf && cream.tick.activeSelf && GameObject.Find("Drops"));
        Touch(TouchPhase.Ended, 4, 3);
        Assert.False(cream.spray.activeSelf || GameObject.Find("Drops"));
    }

    [Fact]
    public void ZoomerFindsAnInjuryThatAMagnifiedTapRemoves()
    {
        GameObject zoomer = Box("Zoomer", -4, -3), lens = Obj("Lens"), injury = Box("Injury", 2, 2);
        // This animator is the one Level adds to the main camera it creates for every fact.
        Animator cam = Camera.main.GetComponent<Animator>();
        zoomerListner zoom = lens.AddComponent<zoomerListner>();
        (zoom.cam, zoom.allInjuries, zoom.zoomer, zoom.tick) = (cam, new[] { injury }, zoomer, Obj("Tick"));
        zoomer.AddComponent<DragSafi>().otherCollider = lens;
        destroyInjury hurt = injury.AddComponent<destroyInjury>();
        (hurt.destroySprite, hurt.zoomer, hurt.cam) = (NewSprite(), zoomer, cam);
        Show(zoomer, lens, injury);
        // A tap on the injury before any magnifying must leave its sprite unchanged.
        Tap(2, 2);
        Assert.NotSame(hurt.destroySprite, injury.GetComponent<SpriteRenderer>().sprite);
        // Three full drags of the zoomer onto the injury come before magnification is checked.
        for (int i = 0; i < 3; i++) Drag(-4, -3, 2, 2);
        Assert.True(AppController.isMagnified);
        Assert.Equal(1, cam.GetInteger("zoomedinjury"));
        Tap(2, 2);
        Assert.Same(hurt.destroySprite, injury.GetComponent<SpriteRenderer>().sprite);
        Assert.False(AppController.isMagnified);
        // After 180 frames the injury's renderer and collider, the zoomer and the tick are all
        // expected off.
        Frames(180);
        Assert.False(injury.GetComponent<Renderer>().enabled || injury.GetComponent<Collider2D>().enabled || zoomer.activeSelf || zoom.tick.activeSelf);
        // The zoomer is brought back so that one more drag can show zoomedinjury has returned to
        // 0.
        zoomer.SetActive(true);
        Drag(-4, -3, 2, 2);
        Assert.Equal(0, cam.GetInteger("zoomedinjury"));
    }

    [Fact]
    public void TweezersCarryThreeItemsToTheTray()
    {
        // The tray is a 2-unit box covering x 3 to 5 and y -1 to 1, so a release at (4, 0) falls
        // well inside it.
        GameObject tweezer = Box("Tweezer", -4, 0), tray = Box("Tray", 4, 0, 2), picker = Obj("Picker");
        tray.AddComponent<Animator>();
        tweezerListner pick = picker.AddComponent<tweezerListner>();
        (pick.tweezer, pick.tray, pick.tick, pick.notePad) = (tweezer, tray, Obj("Tick"), picker.AddComponent<Animator>());
        pick.tweezerApplications = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // The items sit at (-1, -2), (-1, 0) and (-1, 2), each with a collider-free Hint child
            // at the same point.
            pick.tweezerApplications[i] = Box("Item" + i, -1, 2 * i - 2);
            Obj("Hint", -1, 2 * i - 2, 0, pick.tweezerApplications[i]);
        }
        tweezer.AddComponent<DragSafi>().otherCollider = picker;
        Show(pick.tweezerApplications);
        Show(tweezer, tray, picker);
        for (int i = 0; i < 3; i++)
        {
            // Each round picks an item up with the tweezer, carries it to the tray and lets go;
            // the item must be parented first to the tweezer and then to the tray.
            Touch(TouchPhase.Began, -4, 0);
            Touch(TouchPhase.Moved, -1, 2 * i - 2);
            Assert.Same(tweezer.transform, pick.tweezerApplications[i].transform.parent);
            Touch(TouchPhase.Moved, 4, 0);
            Touch(TouchPhase.Ended, 4, 0);
            Assert.Same(tray.transform, pick.tweezerApplications[i].transform.parent);
            // A one-step drag of the tweezer to the tray, three frames in all; the tick is
            // expected on only after the third item, when i is 2.
            Drag(-4, 0, 4, 0, 1);
            Assert.Equal(i > 1, pick.tick.activeSelf);
        }
    }

    [Fact]
    public void WaxStickFillsTheWaxAndTheChipOnTheTrayTicks()
    {
        GameObject stick = Box("WaxStick", -4, 3), wax = Box("Wax", 0, 3), scroller = Obj("ChipScroller"), chip = Box("Chip", -4, -3), tray = Box("ChipTray", 4, -3);
        // The wax starts fully transparent, so its alpha shows how far the stick has filled it.
        Fade(wax, 0);
        waxStickListner fill = wax.AddComponent<waxStickListner>();
        (fill.wxStick, fill.waxChipScroller) = (stick, scroller);
        stick.AddComponent<DragSafi>().otherCollider = wax;
        Obj("Hint", -4, -3, 0, chip);
        waxchipDrag drag = chip.AddComponent<waxchipDrag>();
        (drag.otherCollider, drag.wax, drag.moustaches, drag.scroller, drag.tray) = (tray, Obj("Hair"), Box("Moustache", 0, 0), scroller, tray);
        tray.AddComponent<Animator>();
        waxChipListner chipTray = tray.AddComponent<waxChipListner>();
        (chipTray.waxChip, chipTray.tick, chipTray.notePad) = (chip, Obj("Tick"), tray.GetComponent<Animator>());
        Show(stick, wax, chip, tray);
        // One step onto the wax plus 60 held frames, 63 frames in all, must leave its alpha
        // between 0.5 and 0.7; a second such drag then shows the chip scroller.
        Drag(-4, 3, 0, 3, 1, 60);
        Assert.InRange(Alpha(wax), 0.5f, 0.7f);
        Assert.False(scroller.activeSelf);
        Drag(-4, 3, 0, 3, 1, 60);
        Assert.True(scroller.activeSelf);
        Drag(-4, -3, 4, -3);
        Assert.Same(tray.transform, chip.transform.parent);
        // Assert.Equal goes through Vector3.Equals, which accepts a squared distance under 1e-10,
        // so the chip must sit on the tray's centre all but exactly.
        Assert.Equal(new Vector3(4, -3, 0), chip.transform.position);
        Assert.True(chipTray.tick.activeSelf && chipTray.notePad.GetBool("itemDone"));
        Assert.Equal(2, chipTray.notePad.GetInteger("trayState"));
    }

    [Fact]
    public void CreamFadesTheMaskAndMaskCreamFillsThenFadesIt()
    {
        // The face mask and the mask cream pot both sit at (3, 3), so their boxes intersect.
        GameObject mask = Box("Mask", 0, 0), cream = Box("Cream", -4, 0), faceMask = Box("FaceMask", 3, 3), pot = Box("MaskCream", 3, 3);
        creamListner fade = mask.AddComponent<creamListner>();
        (fade.cream, fade.notepadTick, fade.notepad) = (cream, Obj("Tick"), mask.AddComponent<Animator>());
        cream.AddComponent<dragCream>().listner = mask;
        Fade(faceMask, 0);
        creamLIstnerMask fill = faceMask.AddComponent<creamLIstnerMask>();
        (fill.notepadTick, fill.notepad) = (Obj("MaskTick"), faceMask.AddComponent<Animator>());
        pot.tag = "creamObject";
        // With one collider of the pair a trigger, Physics2D.SendTriggers sends OnTriggerStay2D to
        // both objects while they overlap.
        pot.GetComponent<Collider2D>().isTrigger = true;
        Show(mask, cream, faceMask, pot);
        // Began, one step, ten held frames and Ended, 13 frames in all, must leave the mask's
        // alpha between 0.5 and 0.7; the 20-frame hold below turns its tick on while the face
        // mask's tick is still off.
        Drag(-4, 0, 0, 0, 1, 10);
        Assert.InRange(Alpha(mask), 0.5f, 0.7f);
        Assert.False(fade.notepadTick.activeSelf);
        Drag(-4, 0, 0, 0, 1, 20);
        Assert.True(fade.notepadTick.activeSelf);
        Assert.False(fill.notepadTick.activeSelf);
        // Seventy frames of the pot resting on the face mask turn on its tick and itemDone.
        Frames(70);
        Assert.True(fill.notepadTick.activeSelf && fill.notepad.GetBool("itemDone"));
        // Moving the pot to (-3, 3) ends its overlap with the face mask; within 25 frames the face
        // mask's alpha must reach zero.
        pot.transform.position = new Vector3(-3, 3, 0);
        Frames(25);
        Assert.True(Alpha(faceMask) <= 0);
    }

    [Fact]
    public void OnlyTheHintedFruitsCountAndTheMixingEventsFinishTheCream()
    {
        GameObject hint = Obj("Hint"), bowl = Box("Bowl", 0, 3), hand = Obj("Hand"), spoon = Box("Spoon", 4, 3);
        WeedsHint weeds = hint.AddComponent<WeedsHint>();
        weeds.weedsHintObjects = new[] { Obj("H0"), Obj("H1"), Obj("H2") };
        foreach (GameObject h in weeds.weedsHintObjects) h.AddComponent<SpriteRenderer>();
        weeds.weeds = new Sprite[6];
        for (int i = 0; i < 6; i++) weeds.weeds[i] = NewSprite();
        // The spoon's collider and animator start disabled; the last check of this half shows
        // three hinted fruits switched them on.
        spoon.GetComponent<Collider2D>().enabled = false;
        spoon.AddComponent<Animator>().enabled = false;
        GameObject[] slots = { Obj("S0"), Obj("S1"), Obj("S2") };
        foreach (GameObject slot in slots) { slot.AddComponent<SpriteRenderer>(); slot.AddComponent<Animator>(); }
        Show(hint);
        // spa_weedHint picks which three of the six sprites the hint shows, indices 3 * set to 3 *
        // set + 2; the sprite check indexes six sprites, so it only passes with set 0 or 1.
        int set = AppController.spa_weedHint;
        Assert.Same(weeds.weeds[3 * set + 2], weeds.weedsHintObjects[2].GetComponent<SpriteRenderer>().sprite);
        GameObject[] fruits = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // Fruits are half-unit boxes 1.5 apart at x -4, -2.5, -1, 0.5, 2 and 3.5, so a touch
            // on one never reaches a neighbour.
            weedDrag fruit = (fruits[i] = Box("Fruit" + i, i * 1.5f - 4, -3, 0.5f)).AddComponent<weedDrag>();
            (fruit.fruitNumber, fruit.OtherObject, fruit.handHint, fruit.spoonObj, fruit.fruitAnim, fruit.fruitsSprite) = (i, bowl, hand, spoon, slots, weeds.weeds);
        }
        Show(bowl, spoon);
        Show(fruits);
        // The first fruit of the set the hint does not show: fruit 3 at x 0.5 when set is 0, fruit
        // 0 at x -4 when set is 1; dragging it to the bowl must not start the first slot.
        int other = 3 * (1 - set);
        Drag(other * 1.5f - 4, -3, 0, 3);
        Assert.False(slots[0].activeSelf);
        // The three hinted fruits go to the bowl in order, after which the third slot shows the
        // last hinted sprite and has its start flag set.
        for (int i = 0; i < 3; i++) Drag((3 * set + i) * 1.5f - 4, -3, 0, 3);
        Assert.True(slots[2].activeSelf && slots[2].GetComponent<Animator>().GetBool("start"));
        Assert.Same(weeds.weeds[3 * set + 2], slots[2].GetComponent<SpriteRenderer>().sprite);
        Assert.True(hand.activeSelf && spoon.GetComponent<Collider2D>().enabled && spoon.GetComponent<Animator>().enabled);

        GameObject material = Obj("Inside"), fruitEvents = Box("Mix", 4, -1), mixer = Box("Mixer", 0, 0), hairSpray = Obj("HairSpray"), sprayTap = Box("Spray", -4, 3);
        material.AddComponent<SpriteRenderer>();
        material.AddComponent<Animator>();
        insideMaterial inside = material.AddComponent<insideMaterial>();
        (inside.spoon, inside.hairSpray) = (Obj("Spoon2"), hairSpray);
        returnPos back = fruitEvents.AddComponent<returnPos>();
        (back.insideMaterial, back.tempSprite, back.bowl) = (material, NewSprite(), bowl);
        mixer.AddComponent<Animator>();
        mixingCreamFunc mixing = mixer.AddComponent<mixingCreamFunc>();
        (mixing.MainGameObject, mixing.sprayCream, mixing.fullCreamMixingObj, mixing.cream, mixing.obj1, mixing.particles) = (Obj("Main"), Box("SprayCream", 0, -2), mixer, Obj("Cream"), Obj("Obj1"), Obj("P"));
        mixing.sprayCream.GetComponent<Collider2D>().enabled = false;
        mixing.cream.AddComponent<Animator>().enabled = false;
        sprayTap.AddComponent<getspray>().hairSprayBg = Obj("SprayBg");
        Show(fruitEvents, mixer, hairSpray, sprayTap);
        Tap(0, 0);
        Assert.True(mixer.GetComponent<Animator>().GetBool("click"));
        // Fun2 to the fruit events and Fun to the material are sent by message three times; the
        // spoon is checked hidden before each round, and mixtureCount reaches 3 after the last.
        for (int i = 0; i < 3; i++)
        {
            Assert.False(inside.spoon.activeSelf);
            fruitEvents.SendMessage("Fun2");
            material.SendMessage("Fun");
        }
        Assert.Equal(3, AppController.mixtureCount);
        Assert.True(material.GetComponent<Animator>().GetBool("go") && inside.spoon.activeSelf);
        // The hair spray object is expected off after 370 frames.
        Frames(370);
        Assert.False(hairSpray.activeSelf);
        // ParticlesActive, CreamAlpha and CreamFinalized are sent to the mixer in that order;
        // after the last, the mixer itself is off and the main object and the spray cream with its
        // collider are on.
        mixer.SendMessage("ParticlesActive");
        mixer.SendMessage("CreamAlpha");
        Assert.True(mixing.particles.activeSelf && mixing.cream.GetComponent<Animator>().enabled);
        mixer.SendMessage("CreamFinalized");
        Assert.True(mixing.MainGameObject.activeSelf && mixing.sprayCream.activeSelf && mixing.sprayCream.GetComponent<Collider2D>().enabled);
        Assert.False(mixer.activeSelf);
        // Tapping the spray at (-4, 3) must bring up the spray background, which is then found by
        // name.
        Tap(-4, 3);
        Assert.True(GameObject.Find("SprayBg"));
    }

    [Fact]
    public void VerticalSwipeStepsAreRecordedUntilRelease()
    {
        // Finger hands screen points straight to Host.Touch, not world points through the camera
        // as Touch does, then plays one frame.
        Gestures swipe = Obj("Swipe").AddComponent<Gestures>();
        Show(swipe.gameObject);
        void Finger(TouchPhase phase, float y)
        {
            Host.Touch(phase, new Vector2(100, y));
            Frames(1);
        }
        // Moving from y 300 to 330 and then to 370 records a single Up; dropping back to 320 sets
        // both the static ups and downs flags.
        Finger(TouchPhase.Began, 300);
        Finger(TouchPhase.Moved, 330);
        Finger(TouchPhase.Moved, 370);
        Assert.Equal(new[] { Gestures.Movement.Up }, swipe.movements);
        Finger(TouchPhase.Moved, 320);
        Assert.True(Gestures.ups && Gestures.downs);
        // Release empties the list of movements.
        Finger(TouchPhase.Ended, 320);
        Assert.Empty(swipe.movements);
        // With isDialogue set, no movement is recorded; Level restores the game's statics before
        // the next fact, so the flag does not carry over.
        AppController.isDialogue = true;
        Finger(TouchPhase.Began, 300);
        Finger(TouchPhase.Moved, 400);
        Assert.Empty(swipe.movements);
    }

    [Fact]
    public void NotepadListsAndSmallHelpersDoWhatTheySay()
    {
        // The cross is a child of the panel, and each box has its own point: pad (-3, 0), cross
        // (0, 0), lists (3, 0) and next (0, 3).
        GameObject pad = Box("Pad", -3, 0), panel = Obj("Panel"), cross = Box("Cross", 0, 0, 1, panel), lists = Box("Lists", 3, 0), big = Obj("Big"), small = Obj("Small"), next = Box("Next", 0, 3), helper = Obj("Helper");
        Animator notes = pad.AddComponent<Animator>();
        pad.AddComponent<activeNotePad>();
        pad.AddComponent<endAnim>();
        cross.AddComponent<crossClicked>().isParent = true;
        ListPad list = lists.AddComponent<ListPad>();
        (list.bigList, list.smallList, list.isSmallList) = (big, small, true);
        small.AddComponent<Animator>();
        helper.AddComponent<ParticleSystem>();
        helper.AddComponent<Renderer>();
        SetParticleSortingLayer layer = helper.AddComponent<SetParticleSortingLayer>();
        (layer.sortingLayerName, layer.sortOrder) = ("Front", 3);
        Animator helperAnimator = helper.AddComponent<Animator>();
        helper.AddComponent<ForAnimatorOnly>();
        helper.AddComponent<NextBtnApearDisapear>().nextBtn = next;
        Show(pad, panel, cross, lists, small, next, helper);
        // Right after Show, the helper's animator and the next button's renderer and collider must
        // already be off.
        Assert.False(helperAnimator.enabled || next.GetComponent<Renderer>().enabled || next.GetComponent<Collider2D>().enabled);
        // Two taps on the pad move notPadState to 1, with return set, and then to 2.
        Tap(-3, 0);
        Assert.Equal(1, notes.GetInteger("notPadState"));
        Assert.True(notes.GetBool("return"));
        Tap(-3, 0);
        Assert.Equal(2, notes.GetInteger("notPadState"));
        // Tapping the cross, whose isParent is set, deactivates its parent panel.
        Tap(0, 0);
        Assert.False(panel.activeSelf);
        // Tapping the lists shows the big list and hides the small one; the small list's animator
        // is expected enabled 1000 frames later.
        Tap(3, 0);
        Assert.True(big.activeSelf);
        Assert.False(small.activeSelf);
        Frames(1000);
        Assert.True(small.GetComponent<Animator>().enabled);
        // SetParticleSortingLayer is expected to have copied its layer name and order onto the
        // helper's Renderer.
        Assert.Equal(("Front", 3), (helper.GetComponent<Renderer>().sortingLayerName, helper.GetComponent<Renderer>().sortingOrder));
        // Deactivating the helper switches the next button's renderer and collider back on.
        helper.SetActive(false);
        Assert.True(next.GetComponent<Renderer>().enabled && next.GetComponent<Collider2D>().enabled);
        next.AddComponent<Animator>();
        next.AddComponent<HomeBtn>();
        // DisableMyAnimator is sent to the next button, which now carries HomeBtn, and must
        // disable its animator.
        next.SendMessage("DisableMyAnimator");
        Assert.False(next.GetComponent<Animator>().enabled);
    }
}
