/*
 * Drives the player sphere through level 1 with held keys, direct placements and fake touches, and
 * checks rolling, jumping, the gravity flip, camera follow, damage and the attack against the
 * number of frames that Host.Step runs. Each test loads its level first through Play.StartLevel or
 * Play.Load, and the tests run one at a time, as the assembly attribute requires, because they
 * share the one host. Play.Press, Play.Hold and the local Touch helper each end on a frame, so the
 * asserts that follow read the state after that frame.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    /// <summary>
    /// Reads the sphere again on each use, so it always refers to the sphere of the level loaded
    /// last.
    /// </summary>
    static Rigidbody Body { get { return Play.Sphere.rigidbody; } }
    [Fact]
    public void J03_KeysRollTheSphereAlongZ()
    {
        // D pushes toward +z and LeftArrow toward -z, so both key sets steer the same axis; the x
        // position must stay exactly 0 throughout.
        Play.StartLevel();
        Play.Hold(KeyCode.D, 30);
        Assert.True(Body.velocity.z > 2.5f);
        Play.Hold(KeyCode.LeftArrow, 60);
        Assert.True(Body.velocity.z < -2.5f);
        // With no key held for 40 frames, the sphere slows until its backward speed is under 0.2.
        Host.Step(40);
        Assert.True(Body.velocity.z > -0.2f);
        Assert.Equal(0, Play.Sphere.transform.position.x);
    }

    [Fact]
    public void SpeedIsCappedAndAirSteeringIsWeaker()
    {
        Play.StartLevel();
        // 150 frames of D is enough to reach top speed, which must settle between 2.9 and 3.3
        // rather than keep growing.
        Play.Hold(KeyCode.D, 150);
        Assert.InRange(Body.velocity.z, 2.9f, 3.3f);
        // Height 1.5 lifts the sphere off the ground at z -8, and zeroing the velocity lets the
        // next five frames measure air steering alone, which must reach only 0.1 to 0.5.
        Play.MoveSphere(1.5f, -8);
        Body.velocity = new Vector3(0, 0, 0);
        Play.Hold(KeyCode.D, 5);
        Assert.True(Play.Character.inAir);
        Assert.InRange(Body.velocity.z, 0.1f, 0.5f);
    }

    [Fact]
    public void J04_SpaceJumpsOnlyFromTheGround()
    {
        Play.StartLevel();
        // Two frames of Space from the ground must give an upward speed above 3.
        Play.Hold(KeyCode.Space, 2);
        Assert.True(Body.velocity.y > 3);
        Host.Step(5);
        // Five frames later the sphere is still in the air, so a second Space press must add
        // nothing and the y velocity can only fall.
        float rising = Body.velocity.y;
        Play.Hold(KeyCode.Space, 1);
        Assert.True(Body.velocity.y < rising);
    }

    [Fact]
    public void J05_CFlipsGravityUnderTheCeilingAndBack()
    {
        Play.StartLevel();
        // Press holds C for one frame and then releases it, so the flags and the sound checked
        // next come from a single key-down.
        Play.Press(KeyCode.C);
        Assert.True(Play.Character.isPressButton && Play.Character.up);
        Assert.True(Play.Character.soundGrav1.isPlaying);
        // After 80 frames of reversed gravity the sphere is above 1.5, under the ceiling; M clears
        // the flag, and 50 more frames bring it back to its resting height of 0.2 to 0.3.
        Host.Step(80);
        Assert.True(Play.Sphere.transform.position.y > 1.5f);
        Play.Press(KeyCode.M);
        Assert.False(Play.Character.isPressButton);
        Host.Step(50);
        Assert.InRange(Play.Sphere.transform.position.y, 0.2f, 0.3f);
    }

    /// <summary>
    /// Replaces every touch with one finger 0 at the given screen point and runs a frame, so any
    /// other finger from the previous frame is dropped.
    /// </summary>
    static void Touch(float x, float y, TouchPhase phase)
    {
        Host.Touches = new[] { new Touch { fingerId = 0, position = new Vector2(x, y), phase = phase } };
        Host.Step();
    }

    [Fact]
    public void J06_TouchButtonsSetAndClearTheControlFlags()
    {
        Play.Load("1");
        // The platform is set after loading but before the first frames run, so the scripts start
        // with the touch controls.
        Host.Platform = RuntimePlatform.Android;
        Host.Step(3);
        Controls controls = Play.Find<Controls>();
        Assert.True(Play.Shows("rightBut_nonActive"));
        // The point (250, 50) lies on the right button: holding it sets touchRight_0, swaps the
        // button texture and, over ten frames, rolls the sphere forward.
        Touch(250, 50, TouchPhase.Stationary);
        Assert.True(controls.touchRight_0);
        Assert.True(Play.Shows("rightButActive"));
        Host.Step(10);
        Assert.True(Body.velocity.z > 0.5f);
        // A second finger moving elsewhere must not clear finger 0's flag; only finger 0 moving
        // off the button clears it.
        Host.Touches = new[] { Host.Touches[0], new Touch { fingerId = 1, position = new Vector2(600, 400), phase = TouchPhase.Moved } };
        Host.Step();
        Assert.True(controls.touchRight_0);
        Touch(600, 400, TouchPhase.Moved);
        Assert.False(controls.touchRight_0);
        Touch(100, 50, TouchPhase.Stationary);
        Assert.True(controls.touchLeft_0);
        Touch(100, 50, TouchPhase.Ended);
        Assert.False(controls.touchLeft_0);
        // Further points reach the up, attack, gravity and tab buttons; the gravity and tab checks
        // use a Began touch.
        Touch(1200, 50, TouchPhase.Stationary);
        Assert.True(controls.touchUp);
        Touch(900, 50, TouchPhase.Stationary);
        Assert.True(controls.isTouchAtk);
        Touch(1050, 50, TouchPhase.Began);
        Assert.True(controls.touchGravOn && Play.Shows("gravButton_Active"));
        Touch(100, 250, TouchPhase.Began);
        Assert.True(controls.isTouchTab);
    }

    [Fact]
    public void J07_CameraFollowsTheSphereWithItsOffsets()
    {
        Play.StartLevel();
        Transform camera = GameObject.Find("Main Camera").transform;
        CameraParentToSphere follow = Play.Find<CameraParentToSphere>();
        // The background starts at x 20 with L 5; once the camera settles at x 13, its expected x
        // of 18 is the camera x plus L.
        GameObject background = Scenes.Make("background", new Vector3(20, 4, 0), 1);
        backgroundParentToCamera back = background.AddComponent<backgroundParentToCamera>();
        back.L = 5;
        GameObject plane = Scenes.Make("plane", new Vector3(0, -1, 0), 1);
        planeParentToSphere under = plane.AddComponent<planeParentToSphere>();
        under.Sphere = Play.Sphere;
        under.plane_my = plane;
        // After 100 frames of D the camera trails the sphere on z, while the plane under it
        // matches the sphere's z to three places.
        Play.Hold(KeyCode.D, 100);
        Assert.InRange(camera.position.z, 0.5f, Play.Sphere.transform.position.z - 0.1f);
        Assert.Equal(Play.Sphere.transform.position.z, plane.transform.position.z, 3);
        // After 300 more frames the camera has caught up on z and holds x 13; holding Tab moves it
        // out to x 30, and Plus sets personalL to 1.
        Host.Step(300);
        Assert.Equal(Play.Sphere.transform.position.z, camera.position.z, 1);
        Assert.Equal(13, camera.position.x, 1);
        Assert.Equal(18, background.transform.position.x, 1);
        Play.Hold(KeyCode.Tab, 300);
        Assert.Equal(30, camera.position.x, 1);
        Play.Press(KeyCode.Plus);
        Assert.Equal(1, follow.personalL);

        changeCameraLevels levels = Play.Find<changeCameraLevels>();
        // One plus marker at y -1 and one minus marker at y -5, both at z 2, with plus values R 6
        // and L 2; one frame later the follow script must hold R 6 and personalL 2.
        levels.transfPlus = new[] { Scenes.Make("plus", new Vector3(0, -1, 2), 1).transform };
        levels.transfMinus = new[] { Scenes.Make("minus", new Vector3(0, -5, 2), 1).transform };
        levels.plusRs = new[] { 6f };
        levels.plusLs = new[] { 2f };
        levels.minusRs = levels.minusLs = new[] { 0f };
        Host.Step();
        Assert.Equal(6, follow.R);
        Assert.Equal(2, follow.personalL);

        // Triggers placed on the sphere turn useY_cord on and then off, each given two frames.
        Scenes.Trigger("useY", Play.Sphere.transform.position, new Vector3(1, 1, 1)).AddComponent<UseYCord>();
        Host.Step(2);
        Assert.True(follow.useY_cord);
        Scenes.Trigger("dontUseY", Play.Sphere.transform.position, new Vector3(1, 1, 1)).AddComponent<DontUseYCord>();
        Host.Step(2);
        Assert.False(follow.useY_cord);
    }

    [Fact]
    public void J08_DangerCubeTakesSubLifeThenRespawns()
    {
        Play.StartLevel();
        // z 15 is the danger cube: the first hit leaves one sub-life and starts the ambient
        // animation clip.
        Play.MoveSphere(0.25f, 15);
        Assert.Equal(1, Play.Character.subLifes);
        Assert.True(Play.Character.isStartAmbientAnimate);
        Assert.True(Play.Character.animation["CharacterSphere.animClip1"].time > 0);
        // Leaving to z 13 and waiting 25 frames lets a second hit count; it sends the sphere back
        // to y 0.25, z 0 with sub-lifes reset to 2.
        Play.MoveSphere(0.25f, 13);
        Host.Step(25);
        Play.MoveSphere(0.25f, 15);
        Assert.Equal(0.25f, Play.Sphere.transform.position.y, 2);
        Assert.Equal(0, Play.Sphere.transform.position.z, 2);
        Assert.Equal(2, Play.Character.subLifes);

        // After the sphere has been at z 20, dropping it to y -6 puts it back at z 20 rather than
        // at the start.
        Play.MoveSphere(1, 20);
        Play.MoveSphere(-6, 50);
        Assert.Equal(20, Play.Sphere.transform.position.z, 2);
    }

    [Fact]
    public void SubLifeTimerIgnoresHitsFor02SecondsAndHealsAfter2()
    {
        Play.StartLevel();
        Play.MoveSphere(0.25f, 15);
        Play.MoveSphere(0.25f, 13);
        // Only three frames after leaving, a second hit is ignored and sub-lifes stay at 1; 100
        // frames away restore 2 and stop the ambient animation.
        Host.Step(3);
        Play.MoveSphere(0.25f, 15);
        Assert.Equal(1, Play.Character.subLifes);
        Play.MoveSphere(0.25f, 13);
        Host.Step(100);
        Assert.Equal(2, Play.Character.subLifes);
        Assert.False(Play.Character.isStartAmbientAnimate);
    }

    [Fact]
    public void J09_AttackSphereGrowsWithAmmoAndDestroysDangerCube()
    {
        Play.StartLevel();
        SphereAttack attack = Play.Find<SphereAttack>();
        // Without ammo, 30 frames of W leave the attack sphere at its base scale of 0.3.
        Play.Hold(KeyCode.W, 30);
        Assert.Equal(0.3f, attack.transform.localScale.x, 3);
        // The ammo pickup at z 18 adds one attack and removes the ammo object.
        Play.MoveSphere(0.25f, 18);
        Assert.Equal(1, attack.numAttacks);
        Assert.Null(GameObject.Find("ammo"));
        Play.MoveSphere(0.25f, 10);
        // With one attack, W grows the scale to 1.2 in 30 frames, and 30 frames after release it
        // is back to 0.3.
        Play.Hold(KeyCode.W, 30);
        Assert.Equal(1.2f, attack.transform.localScale.x, 3);
        Host.Step(30);
        Assert.Equal(0.3f, attack.transform.localScale.x, 3);
        // Reaching the cube at z 15 with the attack in hand removes the cube's collider and uses
        // the attack up.
        GameObject cube = GameObject.Find("cubeDanger_main");
        Play.MoveSphere(0.25f, 15);
        Assert.Null(cube.collider);
        Assert.Equal(0, attack.numAttacks);
    }
}
