using UnityEngine;
using Xunit;

public class MechanicsTests
{
    /// <summary>
    /// A solid box at (0, y, z) with a renderer and a collider but no rigidbody, so on its own it
    /// only meets colliders that carry a body, because Physics.Step skips any pair in which neither
    /// side has one.
    /// </summary>
    static GameObject Box(string name, float y, float z)
    {
        GameObject box = Scenes.Make(name, new Vector3(0, y, z), 0.5f);
        box.AddComponent<Renderer>();
        box.AddComponent<Collider>();
        return box;
    }

    /// <summary>
    /// A 1 by 1 by 1 zone centred at height 0.5 on the z axis, so it spans z - 0.5 to z + 0.5, and
    /// the sphere is moved to its centre to enter it.
    /// </summary>
    static GameObject Zone(string name, float z)
    {
        return Scenes.Trigger(name, new Vector3(0, 0.5f, z), new Vector3(1, 1, 1));
    }

    [Fact]
    public void J15_ZonesSetAbilitiesAndHintPlaysWhenEntered()
    {
        Play.StartLevel();
        // Cleared first so that the true value read later can only come from the attack zone.
        Play.Character.attakB = false;
        ActivateButtons attack = Play.Add<ActivateButtons>(Zone("attackZone", -3));
        attack.whatButton = "attack";
        attack.on_off = true;
        ActivateButtons noUp = Play.Add<ActivateButtons>(Zone("noUpArea", -6));
        noUp.whatButton = "up";
        noUp.isArea = true;
        TriggerAdvices advice = Play.Add<TriggerAdvices>(Zone("adviceZone", -9));
        GameObject board = Box("board", 3, -9);
        AdviceForPlatform hint = Play.Add<AdviceForPlatform>(board);
        hint.trigAdv = new[] { advice.transform };
        Host.Step();
        // Before the sphere reaches the advice zone, the board shows its button texture and its
        // animation has not started.
        Assert.Equal("texButton", board.renderer.material.mainTexture.name);
        Assert.False(board.animation.isPlaying);

        Play.MoveSphere(0.25f, -3);
        Assert.True(Play.Character.attakB);
        // noUpArea spans z -6.5 to -5.5, so up is blocked inside it and restored at -7.5, while
        // attakB keeps the value the attack zone gave it after the sphere has left that zone.
        Play.MoveSphere(0.25f, -6);
        Assert.False(Play.Character.upB);
        Play.MoveSphere(0.25f, -7.5f);
        Assert.True(Play.Character.upB);
        Assert.True(Play.Character.attakB);
        // A clip time above zero after this move shows that reaching the advice zone at -9 started
        // the board's animation.
        Play.MoveSphere(0.25f, -9);
        Host.Step();
        Assert.True(board.animation["AdviceForPlatform.animClip0"].time > 0);
    }

    /// <summary>
    /// A MovingCubeUp on a box at height 1 with numMove 2 and speed 1, and with a second material
    /// named second so that a swap can be seen by its name.
    /// </summary>
    static MovingCubeUp Cube(string name, float z, string direction)
    {
        MovingCubeUp cube = Play.Add<MovingCubeUp>(Box(name, 1, z));
        cube.direction = direction;
        cube.numMove = 2;
        cube.speed = 1;
        cube.secondMaterial = new Material { name = "second" };
        return cube;
    }

    [Fact]
    public void J16_TriggersMoveCubesOutAndBack()
    {
        Play.StartLevel();
        Camera camera = Play.Find<Camera>();
        MovingCubeUp cube = Cube("cube", -4, "Y");
        // farCube at z 40 is outside every zone, so any change to it comes from being listed in a
        // trigger's cubes and not from the sphere.
        MovingCubeUp far = Cube("farCube", 40, "Z");
        TriggerMovingCube start = Play.Add<TriggerMovingCube>(Zone("start", -3));
        start.cubes = new[] { cube.transform, far.transform };
        start.mainCamera = camera;
        // Moving to -3 and then to -8 enters the start zone and leaves it again.
        Play.MoveSphere(0.25f, -3);
        Play.MoveSphere(0.25f, -8);
        Host.Step(50);
        // 1.72 is 0.72 above the start height of 1, the same leg length the path test below
        // measures along z.
        Assert.Equal(1.72f, cube.transform.position.y, 3);
        Assert.Equal("second", cube.renderer.material.name);
        // The far cube is hidden and its collider switched off rather than moved.
        Assert.False(far.renderer.enabled || far.collider.enabled);

        TriggerMovingCube_End end = Play.Add<TriggerMovingCube_End>(Zone("end", -6));
        end.cubes = new[] { cube.transform, far.transform };
        end.mainCamera = camera;
        Play.MoveSphere(0.25f, -6);
        Play.MoveSphere(0.25f, -8);
        Host.Step(50);
        // After the end trigger the cube is back at its start height of 1, the far cube is still
        // at z 40, and numMove still holds its original 2.
        Assert.Equal(1, cube.transform.position.y, 3);
        Assert.Equal(40, far.transform.position.z, 3);
        Assert.Equal(2, cube.numMove);

        // template lies at z 50, away from everything, and its copy is asserted at z -2, the
        // leaving cube's z, so the copy is placed at that cube and not at the template.
        GameObject template = Scenes.Make("template", new Vector3(0, 5, 50), 1);
        MovingCubeVer2 leaving = Play.Add<MovingCubeVer2>(Box("leaving", 1, -2));
        leaving.direction_2 = "Y";
        leaving.numMove_2 = 1;
        leaving.speed_2 = 1;
        leaving.original_2 = template;
        TriggerMovingCube_2 second = Play.Add<TriggerMovingCube_2>(Zone("second", -1));
        second.cubes_2 = new[] { leaving.transform };
        second.mainCamera = camera;
        Play.MoveSphere(0.25f, -1);
        Host.Step(30);
        Assert.Equal(1.36f, leaving.transform.position.y, 3);
        GameObject copy = GameObject.Find("template(Clone)");
        Assert.NotNull(copy);
        Assert.Equal(-2, copy.transform.position.z);

        // Two buttons that name each other, with right pressed at the start, so pressing left must
        // release right.
        buttonMovingCube left = Play.Add<buttonMovingCube>(Zone("left", 6));
        left.gameObject.AddComponent<Renderer>();
        buttonMovingCube right = Play.Add<buttonMovingCube>(Zone("right", 8));
        right.gameObject.AddComponent<Renderer>();
        left.classButton = right.transform;
        right.classButton = left.transform;
        right.isPressed = true;
        Play.MoveSphere(0.25f, 6);
        Host.Step();
        Assert.True(left.isPressed);
        Assert.False(right.isPressed);
        // The newly pressed button takes the brown of the scene's MyColors.
        Assert.Equal(Play.Find<MyColors>().brown, left.renderer.material.color);
    }

    [Fact]
    public void PathIsWalkedForwardThenBackInReverse()
    {
        Play.StartLevel();
        // The cube gets an empty direction and a path of Z then Y, and the asserts below show it
        // moving along z first and along y second; middleDirection holds one empty slot per path
        // step.
        MovingCubeUp cube = Cube("pathCube", -4, "");
        cube.isCurrentPath = true;
        cube.pathDirection = new[] { "Z", "Y" };
        cube.middleDirection = new string[2];
        TriggerMovingCube start = Play.Add<TriggerMovingCube>(Zone("start", -3));
        start.cubes = new[] { cube.transform };
        start.mainCamera = Play.Find<Camera>();
        Play.MoveSphere(0.25f, -3);
        Play.MoveSphere(0.25f, -8);
        Host.Step(40);
        // -3.28 is 0.72 on from the start at -4, the same leg length J16 sees along y, and steps
        // counts the one finished leg.
        Assert.Equal(-3.28f, cube.transform.position.z, 3);
        Assert.Equal(1, cube.steps);
        Host.Step(40);
        Assert.Equal(1.72f, cube.transform.position.y, 3);
        Assert.Equal(2, cube.steps);

        TriggerMovingCube_End end = Play.Add<TriggerMovingCube_End>(Zone("end", -6));
        end.cubes = new[] { cube.transform };
        end.mainCamera = start.mainCamera;
        Play.MoveSphere(0.25f, -6);
        Play.MoveSphere(0.25f, -8);
        // After 200 steps steps reads -1 and the cube has passed its start on both axes, below y 1
        // and beyond z -4, which shows both legs walked back in reverse.
        Host.Step(200);
        Assert.Equal(-1, cube.steps);
        Assert.True(cube.transform.position.y < 1);
        Assert.True(cube.transform.position.z < -4);

        // Passing through the start zone again puts steps back to 0 within five steps and keeps z
        // above -4.7.
        Play.MoveSphere(0.25f, -3);
        Play.MoveSphere(0.25f, -8);
        Host.Step(5);
        Assert.Equal(0, cube.steps);
        Assert.True(cube.transform.position.z > -4.7f);
    }

    static LiftVertHor Lift(string sides)
    {
        // A lift on a box at (0, 1, -6) moving along Y at speed 1; sideDelay takes down, up or
        // nowhere in these tests, and the tests below show it choosing the end where the lift
        // waits out its timeDelay.
        LiftVertHor lift = Play.Add<LiftVertHor>(Box("lift", 1, -6));
        lift.direction = "Y";
        lift.speed = 1;
        lift.numMove = 1;
        lift.sideDelay = sides;
        lift.timeDelay = 0.5f;
        Host.Step();
        // Off the grid of its steps, as frames of other lengths would leave it.
        lift.transform.position += new Vector3(0, 0.01f, 0);
        return lift;
    }

    [Fact]
    public void J17_LiftsMoveAndButtonsStopThem()
    {
        Play.StartLevel();
        LiftVertHor lift = Lift("nowhere");
        // Ten free steps take it above 1.1, so it is known to be moving before the button is
        // pressed.
        Host.Step(10);
        Assert.True(lift.transform.position.y > 1.1f);
        LiftButton button = Play.Add<LiftButton>(Zone("liftButton", 6));
        button.gameObject.AddComponent<Renderer>();
        button.lifts = new[] { lift.transform };
        // Entering the button zone stops the listed lift at once and turns the button brown.
        Play.MoveSphere(0.25f, 6);
        Assert.True(lift.isStopMoving);
        Assert.Equal(Play.Find<MyColors>().brown, button.renderer.material.color);
        // By 100 steps the lift has parked, and ten more steps must leave its height exactly
        // unchanged.
        Host.Step(100);
        float parked = lift.transform.position.y;
        Host.Step(10);
        Assert.Equal(parked, lift.transform.position.y);

        // namesObj lists Sphere: inside this zone, which spans z -8.5 to -7.5, the sphere is
        // parented to the platform, and at -5, outside it, it is released.
        GameObject platform = Scenes.Trigger("platform", new Vector3(0, 0.5f, -8), new Vector3(1, 1, 1));
        Play.Add<MoveWithPlatform>(platform).namesObj = new[] { "Sphere" };
        Play.MoveSphere(0.25f, -8);
        Assert.Same(platform.transform, Play.Sphere.transform.parent);
        Play.MoveSphere(0.25f, -5);
        Assert.Null(Play.Sphere.transform.parent);
    }

    static (float low, float high, int stillAtLow, int stillAtHigh) Watch(LiftVertHor lift, int frames)
    {
        // low and high start at 9 and -9, past any height the lift reaches, so the first frame
        // replaces both.
        float low = 9, high = -9, last = lift.transform.position.y;
        int stillAtLow = 0, stillAtHigh = 0;
        for (int i = 0; i < frames; i++)
        {
            Host.Step();
            float y = lift.transform.position.y;
            low = System.Math.Min(low, y);
            high = System.Math.Max(high, y);
            // A frame counts as still only when its height equals the previous one exactly, and
            // 1.1 and 1.3 separate the bottom end from the top end of a run between about 1 and
            // about 1.37.
            if (y == last && y < 1.1f) stillAtLow++;
            if (y == last && y > 1.3f) stillAtHigh++;
            last = y;
        }
        return (low, high, stillAtLow, stillAtHigh);
    }

    [Fact]
    public void LiftTurnsAtBothEndsAndPausesOnItsSide()
    {
        Play.StartLevel();
        // A lift that waits nowhere stays between about 0.97 and 1.39 and pauses fewer than ten
        // frames at either end.
        var free = Watch(Lift("nowhere"), 150);
        Assert.InRange(free.low, 0.97f, 1);
        Assert.InRange(free.high, 1.36f, 1.39f);
        Assert.True(free.stillAtLow < 10 && free.stillAtHigh < 10, free.ToString());

        Play.StartLevel();
        // With down it rests more than 20 frames at the bottom and fewer than 10 at the top, and
        // up is the mirror case; StartLevel is called again before each of the three lifts.
        var down = Watch(Lift("down"), 150);
        Assert.True(down.stillAtLow > 20 && down.stillAtHigh < 10, down.ToString());

        Play.StartLevel();
        var up = Watch(Lift("up"), 150);
        Assert.True(up.stillAtHigh > 20 && up.stillAtLow < 10, up.ToString());
    }

    /// <summary>
    /// A barrier box at z 6, made a trigger with a rigidbody, and buttonCount floor buttons at z
    /// -4, -7, -10 and so on, each listing the barrier while the barrier lists them back in
    /// buttonOnes.
    /// </summary>
    static (BarrierOpen barrier, BarrierButton[] buttons) Barrier(int buttonCount)
    {
        BarrierButton[] buttons = new BarrierButton[buttonCount];
        GameObject wall = Box("barrier", 0.5f, 6);
        wall.collider.isTrigger = true;
        wall.AddComponent<Rigidbody>();
        BarrierOpen barrier = Play.Add<BarrierOpen>(wall);
        barrier.mat = new Material { name = "open" };
        barrier.cubeLight = Scenes.Make("barrierLight", new Vector3(0, 2, 6), 1).AddComponent<Light>();
        for (int i = 0; i < buttonCount; i++)
        {
            buttons[i] = Play.Add<BarrierButton>(Zone("floorButton" + i, -4 - 3 * i));
            buttons[i].gameObject.AddComponent<Renderer>();
            // Each button's light sits at z -4 wherever its button is, and only its range is
            // asserted.
            buttons[i].lightButton = Scenes.Make("buttonLight", new Vector3(0, 2, -4), 1).AddComponent<Light>();
            buttons[i].barriers = new[] { wall.transform };
        }
        barrier.buttonOnes = System.Array.ConvertAll(buttons, b => b.transform);
        Host.Step();
        return (barrier, buttons);
    }

    /// <summary>
    /// A kinematic 0.4 box with a collider: the body lets the button zone pair with it in
    /// Physics.Step, and being kinematic keeps gravity from moving it off the button.
    /// </summary>
    static void PressWithBox(float z)
    {
        GameObject box = Scenes.Make("pressBox", new Vector3(0, 0.5f, z), 0.4f);
        box.AddComponent<Collider>();
        box.AddComponent<Rigidbody>().isKinematic = true;
        Host.Step();
    }

    [Fact]
    public void J18_PressedButtonsDropTheBarrierAndTouchOpensIt()
    {
        Play.StartLevel();
        var (barrier, buttons) = Barrier(1);
        // Before any button is pressed the barrier's body is kinematic, so it holds still.
        Assert.True(barrier.rigidbody.isKinematic);
        PressWithBox(-4);
        Assert.True(buttons[0].pressButton);
        // Pressing plays the button's sound, sets its light's range to 0, swaps its material and
        // starts its clip.
        Assert.True(buttons[0].sound_button.isPlaying);
        Assert.Equal(0, buttons[0].lightButton.range);
        Assert.Equal("open", buttons[0].renderer.material.name);
        Assert.True(buttons[0].animation["BarrierButton.animClip0"].time > 0);
        // The barrier reacts one step later: its body is released and its light's blue channel
        // becomes 207/255.
        Host.Step();
        Assert.False(barrier.rigidbody.isKinematic);
        Assert.Equal(207 / 255f, barrier.cubeLight.color.b, 3);
        Assert.Equal("open", barrier.renderer.material.name);
        Play.MoveSphere(0.25f, 6);
        Assert.True(barrier.touch);
        // After the touch, the next step removes the barrier's collider, which GetComponent no
        // longer returns once it is marked destroyed.
        Host.Step();
        Assert.Null(barrier.collider);
        Assert.True(barrier.animation["BarrierOpen.animClip0"].time > 0);
    }

    [Fact]
    public void BarrierWithTwoButtonsWaitsForBoth()
    {
        Play.StartLevel();
        // With two buttons, a single pressed button keeps the barrier kinematic through five more
        // steps and touching it does nothing, and only pressing the second button at -7 releases
        // it.
        var (barrier, buttons) = Barrier(2);
        PressWithBox(-4);
        Host.Step(5);
        Assert.True(buttons[0].pressButton);
        Assert.True(barrier.rigidbody.isKinematic);
        Play.MoveSphere(0.25f, 6);
        Assert.False(barrier.touch);
        PressWithBox(-7);
        Host.Step();
        Assert.False(barrier.rigidbody.isKinematic);
    }

    /// <summary>
    /// A plank with a rigidbody at (0, 3, 8) and a bridge zone at -4 that holds it, with maxMass as
    /// the mass limit the break tests probe.
    /// </summary>
    static BreakObject Bridge(float maxMass)
    {
        GameObject plank = Box("plank", 3, 8);
        plank.AddComponent<Rigidbody>();
        BreakObject bridge = Play.Add<BreakObject>(Zone("bridge", -4));
        bridge.planks = new[] { plank };
        bridge.maxMassObject = maxMass;
        Host.Step();
        return bridge;
    }

    /// <summary>
    /// A box with a kinematic body of the given mass at height 0.5, so it stays where it is put
    /// while zones read its mass.
    /// </summary>
    static GameObject Weight(float mass, float z)
    {
        GameObject weight = Box("weight", 0.5f, z);
        Rigidbody body = weight.AddComponent<Rigidbody>();
        body.mass = mass;
        body.isKinematic = true;
        return weight;
    }

    [Fact]
    public void J19_HeavyBodyBreaksThePlanksAndLampsFollow()
    {
        Play.StartLevel();
        GameObject stop = Box("stopPlane", 3, 12);
        ControllStopPlane stopPlane = Play.Add<ControllStopPlane>(stop);
        GameObject lamps = Scenes.Make("lamps", new Vector3(0, 3, 10), 1);
        lamps.AddComponent<Light>().intensity = 2;
        TurnOffLight off = Play.Add<TurnOffLight>(lamps);
        off.speed = 0.1f;
        GameObject lamps2 = Scenes.Make("lamps2", new Vector3(0, 3, 10), 1);
        lamps2.AddComponent<Light>().intensity = 2;
        TurnOnLight on = Play.Add<TurnOnLight>(lamps2);
        on.speed = 0.1f;
        on.wbStart = 0.5f;
        on.waitTime = 0.2f;
        TurnOn_AnimationLamp sequence = Play.Add<TurnOn_AnimationLamp>(Scenes.Make("sequence", new Vector3(0, 3, 10), 1));
        AnimationLamp byTrigger = Play.Add<AnimationLamp>(Scenes.Make("byTrigger", new Vector3(0, 3, 10), 1));
        byTrigger.useTrigger = true;
        ControlTrigger control = Play.Add<ControlTrigger>(Zone("control", -10));
        BreakObject bridge = Bridge(3);
        // The plank is held kinematic until the bridge breaks.
        Assert.True(bridge.planks[0].rigidbody.isKinematic);

        // The mass pad at -8 raises the weight's mass, which after ten steps is 3, equal to the
        // limit given to the bridge.
        GameObject weight = Weight(1, -8);
        Play.Add<IncreaseMass>(Zone("massPad", -8)).plusMass = 0.5f;
        Host.Step(10);
        Assert.Equal(3, weight.rigidbody.mass);
        // Putting the weight on the bridge zone breaks the bridge at once: its component is
        // destroyed and the plank's body is released.
        weight.transform.position = new Vector3(0, 0.5f, -4);
        Host.Step();
        Assert.True(bridge.destroyed);
        Assert.False(bridge.planks[0].rigidbody.isKinematic);
        // One step later the stop plane's collider is off and the sequence has started its first
        // clip, while both lamps still read intensity 2.
        Host.Step();
        Assert.False(stop.collider.enabled);
        Assert.True(lamps.light.intensity == 2 && lamps2.light.intensity == 2);
        Assert.True(sequence.animation["TurnOn_AnimationLamp._animClip0"].time > 0);
        // After 50 more steps lamps2 has dimmed to 1.7 and the sequence is on its second clip,
        // while the trigger-driven lamp has not started.
        Host.Step(50);
        Assert.Equal(1.7f, lamps2.light.intensity, 3);
        Assert.True(sequence.animation["TurnOn_AnimationLamp._animClip1"].time > 0);
        Assert.False(byTrigger.animation.isPlaying);
        GameObject sphere = Play.Sphere;
        // The sphere is renamed character_sphere before being placed in the control zone at -10,
        // and two steps later the zone reports a touch and the trigger lamp plays.
        sphere.name = "character_sphere";
        sphere.transform.position = new Vector3(0, 0.25f, -10);
        Host.Step(2);
        Assert.True(control.touch);
        Assert.True(byTrigger.animation["AnimationLamp._animClip0"].time > 0);
        Assert.Equal(2, lamps.light.intensity);
        // The first lamps still read 2 up to here and fall below 2 within the next 200 steps.
        Host.Step(200);
        Assert.True(lamps.light.intensity < 2);
    }

    [Fact]
    public void PlanksBreakOnlyFromTheMassLimitLessOneTenth()
    {
        Play.StartLevel();
        BreakObject bridge = Bridge(3);
        // A mass of 2.85 leaves the planks whole and 2.95 breaks them, which puts the threshold
        // between the two, as a limit of 3 less 0.1, that is 2.9, would.
        GameObject weight = Weight(2.85f, -4);
        Host.Step(2);
        Assert.False(bridge.destroyed);
        weight.rigidbody.mass = 2.95f;
        Host.Step();
        Assert.True(bridge.destroyed);
    }

    /// <summary>
    /// The falling cube is a zone with a rigidbody, turned 30 degrees about y so that the restored
    /// rotation can be checked, and t is its countdown.
    /// </summary>
    static FallingCube Falling(float countdown)
    {
        GameObject cube = Zone("fallingCube", -4);
        cube.AddComponent<Rigidbody>();
        cube.transform.rotation = Quaternion.Euler(new Vector3(0, 30, 0));
        FallingCube falling = Play.Add<FallingCube>(cube);
        falling.t = countdown;
        Host.Step();
        return falling;
    }

    [Fact]
    public void J20_FallingCubeDropsAfterCountdownAndIsPutBack()
    {
        Play.StartLevel();
        FallingCube falling = Falling(0.5f);
        Quaternion saved = falling.transform.rotation;
        Play.MoveSphere(0.25f, -4);
        // With a countdown of 0.5 the cube still holds after 10 steps and has dropped below 0.4
        // after 40 more.
        Host.Step(10);
        Assert.True(falling.rigidbody.isKinematic);
        Host.Step(40);
        Assert.False(falling.rigidbody.isKinematic);
        Assert.True(falling.transform.position.y < 0.4f);
        // LoadCondit puts the cube back to height 0.5 and its saved rotation, with its body
        // kinematic again.
        falling.LoadCondit();
        Assert.Equal(0.5f, falling.transform.position.y);
        Assert.Equal(saved, falling.transform.rotation);
        Assert.True(falling.rigidbody.isKinematic);
        // After the reset the sphere leaves and comes back, and the cube still holds after 10
        // steps, as it did the first time.
        Play.MoveSphere(1.5f, -8);
        Play.MoveSphere(0.25f, -4);
        Host.Step(10);
        Assert.True(falling.rigidbody.isKinematic);

        TimerDrop timed = Play.Add<TimerDrop>(Box("timedFloor", -1, 9));
        // dropTime is set 0.5 ahead of GUIGameplay's currentTime, and the asserts place the drop
        // between the 20th and the 30th step.
        timed.dropTime = Play.Find<GUIGameplay>().currentTime + 0.5f;
        Host.Step(20);
        Assert.True(timed.collider.enabled);
        Host.Step(10);
        Assert.False(timed.collider.enabled);
    }

    [Fact]
    public void FallingCubeDropsAtOnceOnJump()
    {
        Play.StartLevel();
        // A countdown of 5 cannot run out in the five steps taken, so only the space press can
        // release the cube.
        FallingCube falling = Falling(5);
        Play.MoveSphere(0.25f, -4);
        Host.Step(5);
        Assert.True(falling.rigidbody.isKinematic);
        Play.Hold(KeyCode.Space, 1);
        Assert.False(falling.rigidbody.isKinematic);
    }

    [Fact]
    public void J21_PadsAndPlanesPushTheSphere()
    {
        Play.StartLevel();
        // Without the pause menu, whose WakeUpSphere hands control back every frame.
        Play.Find<Pause_menu>().enabled = false;
        Play.Add<JumpCube>(Zone("jumpPad", -4)).direction = "Y";
        // The jump pad along Y takes movement away and gives the sphere an upward speed above 1,
        // and leaving to -8 gives movement back.
        Play.MoveSphere(0.25f, -4);
        Assert.False(Play.Character.canMove);
        Assert.True(Play.Sphere.rigidbody.velocity.y > 1);
        Play.MoveSphere(0.25f, -8);
        Assert.True(Play.Character.canMove);

        Play.Add<SpeedPlane>(Zone("speedPlane", 6));
        // The speed plane drives the sphere toward negative z at a speed above 2.
        Play.MoveSphere(0.25f, 6);
        Assert.True(Play.Sphere.rigidbody.velocity.z < -2);

        // The character is disabled and the sphere stopped before the slow plane, whose effect is
        // read from drag: 5 inside, and 0 again at z 10, outside the zone.
        Play.Character.enabled = false;
        Play.Sphere.rigidbody.velocity = new Vector3(0, 0, 0);
        Play.Add<slowPlane>(Zone("slowPlane", 8));
        Play.MoveSphere(0.25f, 8);
        Assert.Equal(5, Play.Sphere.rigidbody.drag);
        Play.MoveSphere(0.25f, 10);
        Assert.Equal(0, Play.Sphere.rigidbody.drag);

        // Two free bodies with gravity off, so with no drag Physics.Step leaves their velocity to
        // the scripts alone.
        GameObject mover = Weight(1, -20);
        mover.rigidbody.isKinematic = false;
        mover.rigidbody.useGravity = false;
        Play.Add<AlwaysMove>(mover).speedStart = 0.2f;
        GameObject last = Weight(1, -30);
        last.rigidbody.isKinematic = false;
        last.rigidbody.useGravity = false;
        Play.Add<CharSpherForFinLev>(last).speed = 2;
        Host.Step(200);
        // After 200 steps AlwaysMove has the mover going between 0.5 and 3.5 along z, and a speed
        // of 2 gives the last body a z velocity of 8, compared to one decimal place.
        Assert.InRange(mover.rigidbody.velocity.z, 0.5f, 3.5f);
        Assert.Equal(8, last.rigidbody.velocity.z, 1);
    }
}
