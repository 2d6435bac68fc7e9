// Jobs 16 to 20: dress up, the make-up kit, lip painting, make-over choices, sponge reveal and erase.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MakeUpTests : Level
{
    GameObject click, celebration;

    void Particles()
    {
        GameObject particles = Obj("Particles");
        ShowParticles show = particles.AddComponent<ShowParticles>();
        click = show.clickParticle = Obj("Click");
        click.AddComponent<ParicalActive>();
        celebration = show.celebration = Obj("Celebration");
        Show(particles);
    }

    /// <summary>
    /// Tapping the Dresses category should set its own scrool flag and clear it on every other
    /// item; the garment tap should then record a complete dress, fly its sprite to the body, and
    /// swap the worn sprite in.
    /// </summary>
    [Fact]
    public void GarmentTapStoresTheChoiceAndFliesItOntoTheBody()
    {
        Particles();
        GameObject panel = Obj("Dresses"), shirts = Obj("Shirts"), dress = Box("Dress", -4, 2), worn = Obj("Worn"), top = Obj("Top"), otherDress = Obj("Other");
        OnClick category = panel.AddComponent<OnClick>();
        category.objectAnim = panel.AddComponent<Animator>();
        category.otherItem = new[] { shirts.AddComponent<Animator>() };
        // Pre-set to true so the assert after Button() can show that the category clears it.
        category.otherItem[0].SetBool("scrool", true);
        dress.AddComponent<AudioSource>();
        OnClick garment = dress.AddComponent<OnClick>();
        garment.dress = true;
        garment.sp = NewSprite();
        garment.AnimObject = Obj("Flier");
        garment.AnimObject.AddComponent<SpriteRenderer>();
        Anim anim = garment.AnimObject.AddComponent<Anim>();
        anim.wareAble = worn;
        anim.finalPos = new Vector2(0, -1);
        anim.dress = true;
        anim.top = top;
        anim.otherDress = otherDress;
        anim.particalSystem = Obj("Sparkle");
        worn.AddComponent<SpriteRenderer>();
        Show(panel, shirts, dress, top, otherDress);
        category.Button();
        Assert.True(category.objectAnim.GetBool("scrool"));
        Assert.False(category.otherItem[0].GetBool("scrool"));
        // A touch begins over the dress at (-4, 2) before click() is called directly, so the
        // garment has a touch on itself to read.
        Touch(TouchPhase.Began, -4, 2);
        garment.click();
        // A complete dress is recorded as not a shirt, and the tapped sprite is kept as
        // completeDress.
        Assert.True(AppController.isCompleteDress);
        Assert.False(AppController.isShirt);
        Assert.Same(garment.sp, AppController.completeDress);
        Assert.True(click.activeSelf);
        // Two frames in, the flier is expected to be still within a unit of x = -4; fourteen
        // frames later it should have landed and be hidden along with the top and other dress,
        // with worn carrying the garment sprite.
        Frames(2);
        Assert.InRange(garment.AnimObject.transform.localPosition.x, -4f, -3f);
        Frames(14);
        Assert.False(garment.AnimObject.activeSelf || top.activeSelf || otherDress.activeSelf);
        Assert.True(worn.activeSelf && anim.particalSystem.activeSelf);
        Assert.Same(garment.sp, worn.GetComponent<SpriteRenderer>().sprite);
        // The click particle turned on by the tap is expected to be off again 61 frames later.
        Frames(61);
        Assert.False(click.activeSelf);
    }

    /// <summary>
    /// Checks reacts to which layers are active: a skirt with no complete dress keeps the skirt and
    /// leaves down off, a complete dress hides the skirt and keeps down on, and tights hide down
    /// again.
    /// </summary>
    [Fact]
    public void ChecksKeepsDressSkirtAndTightsLayersApart()
    {
        GameObject dress = Obj("Dress"), skirt = Obj("Skirt"), tights = Obj("Tights"), down = Obj("Down"), body = Obj("Body");
        Checks checks = body.AddComponent<Checks>();
        (checks.completeDress, checks.skirt, checks.tights, checks.down) = (dress, skirt, tights, down);
        Show(body, skirt, down);
        // One frame passes so Checks can react before the layer states are read.
        Frames(1);
        Assert.True(skirt.activeSelf);
        Assert.False(down.activeSelf);
        Show(dress, down);
        Frames(1);
        Assert.False(skirt.activeSelf);
        Assert.True(down.activeSelf);
        Show(tights);
        Frames(1);
        Assert.False(down.activeSelf);
    }

    /// <summary>
    /// ListnerObject is driven through main items 0, 7 and 8; ItemDone marks 1 to 6 as done and
    /// leaves those three open, so the celebration, the next button and RjScene are expected only
    /// after all three are finished.
    /// </summary>
    [Fact]
    public void MakeUpOptionsFlyOntoTheFaceUntilEveryItemIsDone()
    {
        Particles();
        GameObject sound = Obj("Sound"), checker = Obj("Checker"), next = Obj("Next");
        AudioSource audio = sound.AddComponent<AudioSource>();
        soundHandLer handler = sound.AddComponent<soundHandLer>();
        // The first clip is expected to play when an option is picked, and the second once every
        // item is done.
        handler.clips = new[] { Clip(), Clip(3) };
        MakeUpCheckAllDone done = checker.AddComponent<MakeUpCheckAllDone>();
        done.ItemDone = new[] { false, true, true, true, true, true, true, false, false };
        done.nextBtnn = next;
        // Nine slots indexed by main item; only 0, 7 and 8 are filled, matching the open entries
        // in ItemDone.
        GameObject[] items = new GameObject[9];
        Sprite[] options = { NewSprite(), NewSprite() };
        GameObject face = Obj("EyeShadow", 1, 2);
        face.AddComponent<SpriteRenderer>();
        items[0] = Obj("Shadow", -4, 0);
        items[0].AddComponent<SpriteRenderer>();
        lerpToDestination shadow = items[0].AddComponent<lerpToDestination>();
        (shadow.startPosition, shadow.DestinationObject, shadow.SpriteRef) = (new Vector3(-4, 0, 0), face, options);
        items[7] = Obj("Sticker");
        items[7].AddComponent<SpriteRenderer>();
        StickersAnim sticker = items[7].AddComponent<StickersAnim>();
        sticker.DestinationObject = face;
        sticker.SpriteRef = options;
        // All four spot fields share one object, so only _1 needs a SpriteRenderer.
        sticker._1 = sticker._2 = sticker._3 = sticker._4 = Obj("Spot");
        sticker._1.AddComponent<SpriteRenderer>();
        items[8] = Obj("Gloss");
        items[8].AddComponent<SpriteRenderer>();
        LipStickAnim gloss = items[8].AddComponent<LipStickAnim>();
        (gloss.DestinationObject, gloss.OpenLip, gloss.normalLip) = (face, options, new[] { NewSprite(), NewSprite() });
        gloss.lipOpen = gloss.LipNormal = Obj("Tube");
        gloss.lipOpen.AddComponent<SpriteRenderer>();
        GameObject option = Obj("Option");
        ListnerObject listner = option.AddComponent<ListnerObject>();
        (listner.Item, listner.subItemNumber) = (items, 1);
        Show(sound, checker, face, option);
        Frames(1);
        // The first call shows item 0 and plays clip 0; the later call with subItemNumber 0 starts
        // the flight, yet the sprite recorded on landing is options[1], the one picked by this
        // first call.
        listner.subIttem();
        Assert.Same(handler.clips[0], audio.clip);
        Assert.True(audio.isPlaying && items[0].activeSelf);
        listner.subItemNumber = 0;
        listner.subIttem();
        Frames(10);
        // Ten frames into the flight from x = -4 toward x = 1, the item is expected to be between
        // -2 and 0.
        Assert.InRange(items[0].transform.position.x, -2f, 0f);
        Frames(11);
        Assert.Same(options[1], face.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(options[1], AppController.RJMakeUpSprites[0]);
        Assert.False(items[0].activeSelf);
        // When the item lands, the click particle is moved to the face at (1, 2).
        Assert.Equal(new Vector3(1, 2, 0), click.transform.position);
        // Items 7 and 8 are finished in turn through the static MainItem; the check at the top of
        // each pass keeps the celebration off until the last item is done.
        foreach (int item in new[] { 7, 8 })
        {
            Assert.False(celebration.activeSelf);
            ListnerObject.MainItem = item;
            listner.subIttem();
            Frames(21);
        }
        // With subItemNumber still 0, the sticker spot and the open gloss take options[0], while
        // slot 8 of RJMakeUpSprites holds normalLip[0].
        Assert.Same(options[0], sticker._1.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(options[0], AppController.OpenLipGloss);
        Assert.Same(gloss.normalLip[0], AppController.RJMakeUpSprites[8]);
        Assert.Same(handler.clips[1], audio.clip);
        Assert.True(celebration.activeSelf && next.activeSelf && AppController.RjScene);
    }

    /// <summary>
    /// Dropping the lipstick on the lips opens the zoom scene; picking the brush and then red arms
    /// painting, a drag paints, and Done hands the painted sprite to the face lips.
    /// </summary>
    [Fact]
    public void ChosenBrushPaintsTheChosenColourOnTheLipsAndDoneKeepsThem()
    {
        GameObject lipstick = Box("Lipstick", -4, -3), drop = Box("LipsDrop", 0, 3, 2), zoom = Obj("LipsZoom"), bg = Obj("MainBg");
        DragSafi drag = lipstick.AddComponent<DragSafi>();
        drag.otherCollider = drop;
        lipStickListner lips = drop.AddComponent<lipStickListner>();
        (lips.lipStick, lips.mainItemBg, lips.LipsItemBg, lips.lipsItemScroller, lips.lipsZoomingScene) = (lipstick, bg, Obj("LipsBg"), Obj("LipsScroller"), zoom);
        GameObject painter = Box("Painter", 0, 0, 1, zoom), brush = Box("Brush", 3, -3, 1, zoom), colour = Obj("Red", 0, 0, 0, zoom), panel = Obj("Panel", 0, 0, 0, zoom);
        (painter.GetComponent<SpriteRenderer>().sprite = NewSprite(100, 100)).texture.SetPixel(50, 50, default);
        AppearDisappearSpirite_Line_Box paint = painter.AddComponent<AppearDisappearSpirite_Line_Box>();
        // changer.index = 1 below selects the red entry.
        paint.paintColors = new[] { Color.white, new Color(1, 0, 0, 1) };
        changeBrushSize size = brush.AddComponent<changeBrushSize>();
        size.brushSize = NewSprite(6, 6).texture;
        (size.paintObj, size.colorScroller, size.otherScrollers) = (painter, Obj("Colours"), new[] { lips.lipsItemScroller });
        lipsColorChanger changer = colour.AddComponent<lipsColorChanger>();
        changer.index = 1;
        GameObject doneButton = Box("Done", 4, 3, 1, panel), faceLips = Box("FaceLips", 0, 3);
        doneBtn done = doneButton.AddComponent<doneBtn>();
        (done.isLipZoom, done.isLips, done.lips, done.lipsApplied, done.allscrollers, done.mainItems) = (true, true, faceLips, painter, new[] { size.colorScroller }, bg);
        Show(lipstick, drop, bg, painter, brush, colour, panel, doneButton);
        // This first drag lands on the lips drop and swaps the main background for the lips zoom
        // scene and its item scroller.
        Drag(-4, -3, 0, 3);
        Assert.True(zoom.activeSelf && lips.LipsItemBg.activeSelf && lips.lipsItemScroller.activeSelf);
        Assert.False(bg.activeSelf);
        // Tapping the brush at (3, -3) hands its texture to the painter and swaps the lips item
        // scroller for the colour scroller.
        Tap(3, -3);
        Assert.Same(size.brushSize, paint.brushTexture);
        Assert.True(size.colorScroller.activeSelf);
        Assert.False(lips.lipsItemScroller.activeSelf);
        changer.ColorChange();
        Assert.True(AppController.isReadyToPaint);
        // Once painting is armed, dragging the lipstick again is expected to leave it at its start
        // (-4, -3).
        Drag(-4, -3, 0, 3);
        Assert.Equal(new Vector3(-4, -3, 0), lipstick.transform.position);
        // A two-step horizontal stroke through the painter's centre: pixel (35, 50) on that row
        // turns red, while (50, 60) above the stroke and (10, 50) far to the left are expected
        // white.
        Drag(-0.3f, 0, 0.3f, 0, 2);
        Texture2D painted = painter.GetComponent<SpriteRenderer>().sprite.texture;
        Assert.Equal(paint.paintColors[1], painted.GetPixel(35, 50));
        Assert.Equal(default, painted.GetPixel(50, 50));
        Assert.Equal(Color.white, painted.GetPixel(50, 60));
        Assert.Equal(Color.white, painted.GetPixel(10, 50));
        // Tapping Done at (4, 3) ends painting, hides the panel and colour scroller, brings the
        // main background back, and shares the painted texture with the face lips and the static
        // lipsTexture.
        Tap(4, 3);
        Assert.False(AppController.isReadyToPaint || panel.activeSelf || size.colorScroller.activeSelf);
        Assert.Same(painted, faceLips.GetComponent<SpriteRenderer>().sprite.texture);
        Assert.Same(faceLips.GetComponent<SpriteRenderer>().sprite, doneBtn.lipsTexture);
        Assert.True(bg.activeSelf);
    }

    /// <summary>
    /// Each make-over component copies the Image sprite on the choice object to its targets and
    /// records it in a slot of AppController.allSafiItems.
    /// </summary>
    [Fact]
    public void MakeOverChoicesPutTheirSpriteOnTheFaceAndRecordIt()
    {
        GameObject ui = Obj("Choice"), lips = Obj("Lips"), picture = Obj("Picture"), blush = Obj("Blush"), chip = Obj("Chip"), scroller = Obj("Scroller");
        Sprite chosen = ui.AddComponent<Image>().sprite = NewSprite();
        foreach (GameObject go in new[] { lips, picture, blush, chip }) go.AddComponent<SpriteRenderer>();
        changeTextureSafi texture = ui.AddComponent<changeTextureSafi>();
        (texture.LipsTexture, texture.index, texture.toBeChanged) = (lips, 2, new[] { picture });
        picture.AddComponent<changeImage>().index = 2;
        ui.AddComponent<changeBlushes>().blushes = blush;
        ui.GetComponent<changeBlushes>().index = 1;
        ui.AddComponent<changeWaxRemoverImage>().waxChip = chip;
        // Five accessory slots: with lips set, slots 1 and 4 are expected on and slot 4 is
        // recorded; with lips cleared, slots 0, 2 and 3 come on, slot 3 takes the sprite, and slot
        // 5 is recorded.
        GameObject[] accessories = { Obj("A0"), Obj("A1"), Obj("A2"), Obj("A3"), Obj("A4") };
        foreach (GameObject go in accessories) go.AddComponent<SpriteRenderer>();
        spawnAccessories spawn = ui.AddComponent<spawnAccessories>();
        (spawn.accessories, spawn.lips) = (accessories, true);
        GameObject opener = Box("BlushTab", 2, 2), lipsTab = Box("LipsTab", -2, 2);
        opener.AddComponent<activeBlushScroller>().blushScroller = scroller;
        activeLipsTexture tab = lipsTab.AddComponent<activeLipsTexture>();
        (tab.textureScrollers, tab.otherScrollers) = (Obj("Textures"), new[] { scroller });
        Show(ui, opener, lipsTab);
        texture.TextureChange();
        Assert.True(lips.activeSelf && picture.activeSelf);
        Assert.Same(chosen, lips.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(chosen, picture.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(chosen, AppController.allSafiItems[2]);
        ui.GetComponent<changeBlushes>().BlushChange();
        Assert.Same(chosen, blush.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(chosen, AppController.allSafiItems[1]);
        spawn.ActivateAccessories();
        Assert.True(accessories[1].activeSelf && accessories[4].activeSelf);
        Assert.False(accessories[0].activeSelf);
        Assert.Same(chosen, AppController.allSafiItems[4]);
        spawn.lips = false;
        spawn.ActivateAccessories();
        Assert.True(accessories[0].activeSelf && accessories[2].activeSelf && accessories[3].activeSelf);
        Assert.Same(chosen, accessories[3].GetComponent<SpriteRenderer>().sprite);
        Assert.Same(chosen, AppController.allSafiItems[5]);
        ui.GetComponent<changeWaxRemoverImage>().ChangeImage();
        Assert.True(chip.activeSelf);
        Assert.Same(chosen, chip.GetComponent<SpriteRenderer>().sprite);
        Tap(2, 2);
        Assert.True(scroller.activeSelf);
        // Opening the lips textures hides the blush scroller and scales the tab to 1.2, which is
        // expected back at 1 twelve frames later.
        Tap(-2, 2);
        Assert.True(tab.textureScrollers.activeSelf);
        Assert.False(scroller.activeSelf);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1), lipsTab.transform.localScale);
        Frames(12);
        Assert.Equal(Vector3.one, lipsTab.transform.localScale);
    }

    /// <summary>
    /// Reads the private pixelCount by reflection; GetField gives null if no such field exists, and
    /// the call then throws. The count is 100 after one tap and 200 after a two-step drag.
    /// </summary>
    static int PixelCount(AppearDisappearSpirite sprite) =>
        (int)typeof(AppearDisappearSpirite).GetField("pixelCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sprite);

    /// <summary>
    /// Builds a 100 by 100 red picture with a sponge box at the same spot, and an
    /// AppearDisappearSpirite set to the given action and input mode.
    /// </summary>
    AppearDisappearSpirite Picture(float x, float y, AppearDisappearSpirite.ACTION action, AppearDisappearSpirite.WORK_ON workOn)
    {
        GameObject picture = Box("Picture", x, y), sponge = Box("Sponge", x, y, 1);
        picture.GetComponent<SpriteRenderer>().sprite = NewSprite(100, 100, new Color(1, 0, 0, 1));
        AppearDisappearSpirite sprite = picture.AddComponent<AppearDisappearSpirite>();
        (sprite.action, sprite.workOn, sprite.spounge, sprite.dummyTexture) = (action, workOn, sponge, NewSprite(10, 10).texture);
        Show(sponge, picture);
        return sprite;
    }

    [Fact]
    public void SpongeTapRevealsThePictureUnderTheBrush()
    {
        AppearDisappearSpirite sprite = Picture(2, 1, AppearDisappearSpirite.ACTION.APPEAR, AppearDisappearSpirite.WORK_ON.CLICK);
        Texture2D shown = sprite.GetComponent<SpriteRenderer>().sprite.texture;
        // In APPEAR mode the picture starts fully transparent.
        Assert.Equal(0, shown.GetPixel(50, 50).a);
        Tap(2, 1);
        // The tap reveals the brush area around the centre but not row 60 above it.
        Assert.Equal(new Color(1, 0, 0, 1), shown.GetPixel(50, 50));
        Assert.Equal(0, shown.GetPixel(50, 60).a);
        Assert.Equal(100, PixelCount(sprite));
        // A tap 0.495 right of centre, near the right edge, must not reveal (0, 70) in the
        // far-left column.
        Tap(2.495f, 1.2f);
        Assert.Equal(0, shown.GetPixel(0, 70).a);
    }

    [Fact]
    public void SpongeDragErasesThePictureUnderTheBrushAwayFromTheCorner()
    {
        AppearDisappearSpirite sprite = Picture(-2, 1, AppearDisappearSpirite.ACTION.DISAPPEAR, AppearDisappearSpirite.WORK_ON.DRAG);
        Texture2D shown = sprite.GetComponent<SpriteRenderer>().sprite.texture;
        // A two-step drag from x = -2.1 to -1.9 clears the centre and (58, 50), but leaves (50,
        // 60) and the corner (5, 5) opaque.
        Drag(-2.1f, 1, -1.9f, 1, 2);
        Assert.Equal(0, shown.GetPixel(50, 50).a);
        Assert.Equal(0, shown.GetPixel(58, 50).a);
        Assert.Equal(1, shown.GetPixel(50, 60).a);
        Assert.Equal(1, shown.GetPixel(5, 5).a);
        Assert.Equal(200, PixelCount(sprite));
        // A drag near the right edge must leave the far-left pixel (0, 70) opaque.
        Drag(-1.51f, 1.2f, -1.505f, 1.2f, 1);
        Assert.Equal(1, shown.GetPixel(0, 70).a);
    }
}
