/*
 * Builds scenery scripts onto new objects in a loaded level, fills their fields by hand or through
 * Play.Add, then moves or drops the sphere and checks how each one reacts: buttons, magnets,
 * self-control zones, spawners, lights, shadows, sounds, fonts, level endings and mouse input.
 * Zone puts one-unit triggers on the sphere's track at y 0.5, and Thing parks props at (0, 5, 50),
 * off that track, so a prop only reacts when a test wires it to something the sphere reaches. Drop
 * sets up a landing at a chosen speed for the collision sound checks. Expected values follow from
 * the frame counts passed to Host.Step.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
    static GameObject Zone(string name, float z)
    {
        return Scenes.Trigger(name, new Vector3(0, 0.5f, z), new Vector3(1, 1, 1));
    }

    static GameObject Thing(string name)
    {
        return Scenes.Make(name, new Vector3(0, 5, 50), 1);
    }

    [Fact]
    public void J22_PressButtonTogglesWithEAndDrivesTheMagnet()
    {
        Play.StartLevel();
        // The bridge only needs to exist with BreakObject; the press button's lamps, button
        // renderer and magnet are wired by hand before the first frame runs.
        Play.Add<BreakObject>(Thing("bridge"));
        PressButton press = Play.Add<PressButton>(Zone("pressButton", -4));
        press.lamp1 = Thing("lamp1");
        press.lamp1.AddComponent<Light>();
        press.lamp2 = Thing("lamp2");
        press.lamp2.AddComponent<Light>();
        press.button = Thing("button");
        press.button.AddComponent<Renderer>();
        press.speed = 0.5f;
        GameObject magnet = Thing("magnet");
        magnet.AddComponent<ConstantForce>();
        Play.Add<MagnetHardCube>(magnet).press_button = press;
        MagnetTouch touch = Play.Add<MagnetTouch>(Zone("magnetTouch", -8));
        Host.Step();
        // Before the sphere enters the button zone, lamp1 is off.
        Assert.Equal(0, press.lamp1.light.intensity);

        // Entering the zone at z -4 lights lamp1 at intensity 2 with full red, and the magnet's
        // force stays off until E is pressed.
        Play.MoveSphere(0.25f, -4);
        Host.Step(3);
        Assert.Equal(2, press.lamp1.light.intensity);
        Assert.Equal(1, press.lamp1.light.color.r);
        Assert.False(magnet.constantForce.enabled);
        Play.Press(KeyCode.E);
        Assert.True(press.press);
        Assert.True(magnet.constantForce.enabled);
        // E turns press on, enables the magnet's force and gives lamp2 and the button a red
        // channel of 0.604.
        Assert.Equal(0.604f, press.lamp2.light.color.r);
        Assert.Equal(0.604f, press.button.renderer.material.color.r);
        Play.MoveSphere(0.25f, -8);
        Assert.True(touch.magnetTouch);
        // With the sphere inside the magnet-touch zone, a second E leaves press on instead of
        // toggling it off; leaving to z -10 clears magnetTouch.
        Play.Press(KeyCode.E);
        Assert.True(press.press);
        Play.MoveSphere(0.25f, -10);
        Assert.False(touch.magnetTouch);
    }

    [Fact]
    public void J23_SelfControlZoneTurnsTheCubeInsteadOfRolling()
    {
        Play.StartLevel();
        TrigGivCont zone = Play.Find<TrigGivCont>();
        // The level's own TrigGivCont is moved onto the track at z -6 and given a trigger
        // collider.
        zone.transform.position = new Vector3(0, 0.5f, -6);
        zone.gameObject.AddComponent<Collider>().isTrigger = true;
        GameObject cube = Thing("rotatingCube");
        // Gravity off and mass 1000 keep the cube from falling, so an upward velocity later can
        // only come from the scripts.
        cube.AddComponent<Rigidbody>().useGravity = false;
        cube.rigidbody.mass = 1000;
        Play.Add<RotateCube>(cube);
        Play.Add<SpaunCubes>(Thing("spawner")).spauningCube = Thing("spawned");
        Play.Add<Instancing>(Thing("instancer")).currObject = Thing("instance").transform;
        Play.Add<RemoveInstance>(Scenes.Trigger("remover", new Vector3(0, 5, 70), new Vector3(1, 1, 1)));
        // junk is tagged destroyable and placed at the remover trigger's position, so it must be
        // gone after the 260 frames.
        GameObject junk = Scenes.Make("junk", new Vector3(0, 5, 70), 1);
        junk.tag = "destroyable";
        junk.AddComponent<Collider>();
        junk.AddComponent<Rigidbody>().useGravity = false;
        rubbish_out thrower = Play.Add<rubbish_out>(Thing("thrower"));
        GameObject rubbish = Thing("rubbish");
        rubbish.AddComponent<Rigidbody>();
        thrower.rubbish = rubbish;
        thrower.Vec_throw = new Vector3(0, 0, 2);
        // Instancing gets sec 1 before the 260 frames in which its clone must appear.
        Play.Find<Instancing>().sec = 1;

        Play.MoveSphere(0.25f, -6);
        Assert.True(zone.isSelfControl);
        // Inside the zone, D turns the cube, giving it upward velocity, while the sphere's z
        // velocity stays 0.
        Play.Hold(KeyCode.D, 10);
        Assert.True(cube.rigidbody.velocity.y > 0);
        Assert.Equal(0, Play.Sphere.rigidbody.velocity.z, 3);
        // By then both spawners have made a clone, junk is gone, the thrown rubbish moves at
        // Vec_throw's z of 2, and global gravity y reads 0.
        Host.Step(260);
        Assert.NotNull(GameObject.Find("spawned(Clone)"));
        Assert.NotNull(GameObject.Find("instance(Clone)"));
        Assert.Null(GameObject.Find("junk"));
        GameObject thrown = GameObject.Find("rubbish(Clone)");
        Assert.Equal(2, thrown.rigidbody.velocity.z, 3);
        Assert.Equal(0, Physics.gravity.y);
        Play.MoveSphere(0.25f, -10);
        Assert.False(zone.isSelfControl);
        // restartLevel gets one frame to start; R is then expected to leave an error naming
        // 'scene' in Host.Errors.
        Play.Add<restartLevel>(Thing("restart"));
        Host.Step();
        Play.Hold(KeyCode.R, 1);
        Assert.Contains(Host.Errors, e => e.Contains("'scene'"));
    }

    [Fact]
    public void J24_SceneryReactsToTheSphere()
    {
        Play.StartLevel();
        // Global gravity is the default -9.8 at the start of level 1.
        Assert.Equal(-9.8f, Physics.gravity.y);
        StoryTrigger story = Play.Add<StoryTrigger>(Zone("story", -4));
        GameObject sinking = Thing("sinking");
        AnimateStory animate = Play.Add<AnimateStory>(sinking);
        animate.planes = new[] { story.transform };
        animate.cord_Y = 10;
        LightControl light = Play.Add<LightControl>(Zone("lightZone", -8));
        light.incLight = 0.01f;
        GameObject shadow = Thing("shadow");
        shadow.AddComponent<Renderer>();
        ShadowIntensity shade = Play.Add<ShadowIntensity>(shadow);
        shade.sphere = Play.Sphere;
        shade.yStart = 0;
        // 26 named textures let the test see which frame ShadowIntensity picked by reading the
        // material's texture name.
        shade.currentFtame = new Texture[26];
        for (int i = 0; i < 26; i++) shade.currentFtame[i] = new Texture { name = "frame" + i };
        GameObject hinge = Thing("hinged");
        hinge.AddComponent<HingeJoint>();
        Play.Add<rotButton>(Zone("rotButton", 6)).rotCube = new[] { hinge.transform };
        GameObject turning = Thing("turning");
        Play.Add<rotationvoid>(turning);
        Play.Add<Can_reansform_X>(Scenes.Trigger("impulse", new Vector3(0, 0.5f, 9), new Vector3(40, 40, 1))).Sphere = Play.Sphere;
        GameObject color1 = Scenes.Make("color1", new Vector3(1, 5, 50), 1);
        GameObject color2 = Scenes.Make("color2", new Vector3(2, 5, 50), 1);
        Play.Add<ChangeColor>(Thing("colors"));
        Particle_Background_Control particles = Play.Add<Particle_Background_Control>(Thing("particles"));
        particles._particle = particles.gameObject.AddComponent<ParticleSystem>();
        // One frame in, the particle delay is -50, ambient green still has its starting value, and
        // with the sphere at rest and yStart 0 the shadow shows frame22.
        Host.Step();
        Assert.Equal(-50, particles._particle.startDelay);
        Assert.Equal(0.16470589f, RenderSettings.ambientLight.g);
        Assert.Equal("frame22", shadow.renderer.material.mainTexture.name);
        // Raising yStart to 0.14 below the sphere changes the pick to frame12; yStart goes back to
        // 0 for the later frame25 check at y 0.39.
        shade.yStart = Play.Sphere.transform.position.y - 0.14f;
        Host.Step();
        Assert.Equal("frame12", shadow.renderer.material.mainTexture.name);
        shade.yStart = 0;

        // Entering the story zone starts the animation, and one frame later the sinking object has
        // moved from y 5 down to 4.9.
        Play.MoveSphere(0.25f, -4);
        Assert.True(story.isPlayAnim);
        Host.Step();
        Assert.Equal(4.9f, sinking.transform.position.y, 3);
        Assert.True(sinking.animation["AnimateStory.animClip0"].time > 0);
        // Five frames in the light zone with incLight 0.01 raise ambient green above 0.2.
        Play.MoveSphere(0.25f, -8);
        Host.Step(5);
        Assert.True(RenderSettings.ambientLight.g > 0.2f);
        // The rot button at z 6 turns on the hinge motor and plays its own clip.
        Play.MoveSphere(0.25f, 6);
        Assert.True(hinge.hingeJoint.useMotor);
        Assert.True(GameObject.Find("rotButton").animation["rotButton.animClip0"].time > 0);
        // The sphere is placed inside the 40 by 40 impulse trigger at z 9 without running a frame,
        // so the single W frame gives both the upward kick above 20 and shadow frame25 at that
        // height.
        Play.Sphere.transform.position = new Vector3(0, 0.39f, 9);
        Play.Hold(KeyCode.W, 1);
        Assert.Equal("frame25", shadow.renderer.material.mainTexture.name);
        Assert.True(Play.Sphere.rigidbody.velocity.y > 20);
        // Further W frames must leave the sideways velocity from the impulse unchanged.
        float pushed = Play.Sphere.rigidbody.velocity.x;
        Play.Hold(KeyCode.W, 2);
        Assert.Equal(pushed, Play.Sphere.rigidbody.velocity.x);
        Quaternion before = turning.transform.rotation;
        // C makes ChangeColor swap the x positions of color1 and color2, 1 and 2; A then turns the
        // rotating object so its rotation x falls.
        Play.Press(KeyCode.C);
        Assert.Equal(2, color1.transform.position.x);
        Assert.Equal(1, color2.transform.position.x);
        Play.Hold(KeyCode.A, 5);
        Assert.True(turning.transform.rotation.x < before.x);
    }

    [Fact]
    public void J25_EndingFadesThroughCreditsToTheMenu()
    {
        // Level 8's ending is reached at z 30: the music fades within ten frames, and level 9
        // loads after 60 more.
        Play.StartLevel("8");
        ControlSound music = Play.Find<ControlSound>();
        Play.MoveSphere(1, 30);
        Host.Step(10);
        Assert.True(music.sound.volume < 1);
        Host.Step(60);
        Assert.Equal("9", Application.loadedLevelName);
        // Level 9 runs for 29 × 50 + 10 = 1460 frames before level 10, whose credits show The end,
        // then Thanks for playing, then return to the main menu.
        Host.Step(29 * 50 + 10);
        Assert.Equal("10", Application.loadedLevelName);
        Host.Step(2);
        Assert.True(Play.Shows("The end"));
        Host.Step(300);
        Assert.True(Play.Shows("Thanks for playing"));
        Host.Step(250);
        Assert.Equal("mainMenu", Application.loadedLevelName);

        // Loading is expected to report an error naming '1_test'.
        Play.Add<Loading>(Thing("loading"));
        Host.Step();
        Assert.Contains(Host.Errors, e => e.Contains("'1_test'"));
        Play.StartLevel();
        // loadLevelNext waits: two frames later level 1 is still loaded, and only once
        // TurnOnOnceAnimation's endAnim is set does the next frame load its nameScene, 3.
        loadLevelNext next = Play.Add<loadLevelNext>(Thing("next"));
        next.nameScene = "3";
        Host.Step(2);
        Assert.Equal("1", Application.loadedLevelName);
        Play.Find<TurnOnOnceAnimation>().endAnim = true;
        Host.Step();
        Assert.Equal("3", Application.loadedLevelName);
    }

    [Fact]
    public void FadeEndsWhenItsAlphaIsFull()
    {
        Play.Load("9");
        InDarkOutDark fade = Play.Find<InDarkOutDark>();
        // With the start fade off and speed 0.1, the fade into white must not be done after 9
        // frames but must be after 11, consistent with full alpha after ten steps of 0.1.
        fade.onStart = false;
        fade.speed = 0.1f;
        fade.inWhite = true;
        Host.Step(9);
        Assert.False(fade.endCC);
        Host.Step(2);
        Assert.True(fade.endCC);
    }

    [Fact]
    public void J26_SoundsAndStylesAreApplied()
    {
        Play.StartLevel();
        GameObject speaker = Thing("speaker");
        AudioSource source = speaker.AddComponent<AudioSource>();
        AudioSettings settings = Play.Add<AudioSettings>(speaker);
        Host.Step();
        // AudioSettings sets aPriority to 255 in its first frame; PlayAudio then must pass clip,
        // volume, pitch, priority and loop to the AudioSource and start it.
        Assert.Equal(255, settings.aPriority);
        AudioClip clip = new AudioClip { name = "jingle" };
        settings.PlayAudio(clip, 0.5f, 1.2f, 10, true);
        Assert.Same(clip, source.clip);
        Assert.Equal(0.5f, source.volume);
        Assert.Equal(1.2f, source.pitch);
        Assert.Equal(10, source.priority);
        Assert.True(source.loop && source.isPlaying);

        // A landing at 13, above the highest band of 8, gives volume and pitch of 1.
        Drop(13);
        Assert.Equal(1, Play.Character.soundCollide.volume);
        Assert.Equal(1, Play.Character.soundCollide.pitch);
        Assert.True(Play.Character.soundCollide.isPlaying);

        FontManager fonts = Play.Add<FontManager>(Thing("fonts"));
        Host.Step();
        Assert.Equal("bankGotic", fonts.musicPath.font.name);
        // 1280 / 35 is integer division, giving 36, which matches a 1280 pixel wide screen.
        Assert.Equal(1280 / 35, fonts.musicPath.fontSize);
        // textColor is the shared MyColors white, whose green channel is 1.
        Assert.Equal(Play.Find<MyColors>().white, fonts.musicPath.normal.textColor);
        Assert.Equal(1, fonts.musicPath.normal.textColor.g);
    }

    /// <summary>
    /// Lifting to y 1.5 first runs a frame with the sphere in the air; it is then set at 0.26, just
    /// above its resting height, with a downward speed, so the one frame that follows lands it at
    /// that speed.
    /// </summary>
    static void Drop(float speed)
    {
        Play.MoveSphere(1.5f, -8);
        Play.Sphere.transform.position = new Vector3(0, 0.26f, -8);
        Play.Sphere.rigidbody.velocity = new Vector3(0, -speed, 0);
        Host.Step();
    }

    [Fact]
    public void CollisionSoundsFollowSpeedBands()
    {
        Play.StartLevel();
        AudioSource sound = Play.Character.soundCollide;
        // Bands are checked from the top: a landing at 8 gives 0.9 volume and 0.98 pitch, down to
        // 2 giving 0.2 and 0.85.
        float[] speeds = { 8, 6, 4, 2 };
        float[] volumes = { 0.9f, 0.6f, 0.4f, 0.2f };
        float[] pitches = { 0.98f, 0.95f, 0.9f, 0.85f };
        for (int i = 0; i < speeds.Length; i++)
        {
            Drop(speeds[i]);
            Assert.Equal(volumes[i], sound.volume);
            Assert.Equal(pitches[i], sound.pitch);
        }

        // A half-size block falling at 3 onto the track at z -4, with multiplier 1, is expected to
        // sound at 0.6 volume and 0.95 pitch within five frames.
        GameObject block = Scenes.Make("block", new Vector3(0, 0.45f, -4), 0.5f);
        block.AddComponent<Collider>();
        block.AddComponent<Rigidbody>().velocity = new Vector3(0, -3, 0);
        SoundBarrier barrier = Play.Add<SoundBarrier>(block);
        barrier.audioMultiplyer = 1;
        Host.Step(5);
        Assert.Equal(0.6f, barrier.sound_barrCollide.volume);
        Assert.Equal(0.95f, barrier.sound_barrCollide.pitch);
    }

    [Fact]
    public void J27_ClicksOpenTheSiteSwapPlankTextureAndHitTheMouseRay()
    {
        Play.Load("mainMenu");
        Host.Step();
        // The main menu button is found by its text, and clicking it must make the host open a web
        // address.
        Play.Click("Enter the cite");
        Assert.Equal("http://studio.example/about/", Host.OpenedUrl);

        GameObject plank = Thing("plank");
        plank.AddComponent<Renderer>();
        GameObject clickable = Thing("clickable");
        clickable.AddComponent<Collider>();
        TestGUIPlanks planks = Play.Add<TestGUIPlanks>(clickable);
        planks.plank = plank;
        // OnMouseDown is sent straight to the object rather than through a click, and must swap
        // the plank's texture to one named chanchedTexture.
        clickable.SendMessage("OnMouseDown");
        Assert.Equal("chanchedTexture", plank.renderer.material.mainTexture.name);

        testMouseRay ray = Play.Add<testMouseRay>(Thing("mouse"));
        // The eye camera sits at (0, 5, 50) facing +z, so the target three units ahead lies under
        // the screen centre; a click at (640, 360) of the 1280 by 720 screen must set mouseCover.
        Thing("eye").AddComponent<Camera>();
        Scenes.Solid("target", new Vector3(0, 5, 53), new Vector3(1, 1, 1));
        Host.Step();
        Assert.False(ray.mouseCover);
        Host.Click(640, 360);
        Host.Step();
        Assert.True(ray.mouseCover);
    }
}
