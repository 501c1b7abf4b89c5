/*
 * Builds each scene in code and registers the builders with Host, whose list order gives the build
 * indexes: splash 0, mainMenu 1, levels "1" to "8" 2 to 9, then "9" 10 and "10" 11. A builder
 * creates objects and attaches scripts through Add, which records them in the shared added list;
 * FillAdded then passes each recorded script to Fill and empties the list. Fill only touches unset
 * fields, so a builder sets its own values before FillAdded and does any step that reads a filled
 * clip after it.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene in code as its scene file would, with blank placeholders for art and sound.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Scripts made by Add since the last FillAdded; every builder calls FillAdded after its last
    /// Add, so no script is filled twice.
    /// </summary>
    static readonly List<MonoBehaviour> added = new List<MonoBehaviour>();

    /// <summary>The scenes in build order.</summary>
    public static void RegisterAll()
    {
        Host.Register("splash", Splash);
        Host.Register("mainMenu", Menu);
        for (int i = 1; i <= 8; i++)
        {
            // The name is made inside the loop body so each lambda captures its own string;
            // capturing i would give every builder the loop's final value, 9.
            string name = i.ToString();
            Host.Register(name, () => Level(name));
        }
        Host.Register("9", Nine);
        Host.Register("10", Ten);
    }

    static void Splash()
    {
        GameObject splash = new GameObject("splash");
        SplashScreen screen = Add<SplashScreen>(splash);
        Add<DisplayInfo>(splash);
        // A non-empty array survives Fill, so the splash keeps these two ClampForever clips
        // instead of four placeholders.
        screen.animClip = new[] { Clip(splash, "intro", WrapMode.ClampForever), Clip(splash, "titles", WrapMode.ClampForever) };
        // The values that the clips leave: each title at its place.
        screen.animMRKoof = 1920 * (1 / 6.8817205f + 1 / 1.4076246f);
        screen.animCBKoof = 1920 * (1 / 2.8656716f + 1 / 3.2933104f);
        screen.animRKoof = 1920 * (1 / 5.2173915f + 1 / 1.60401f);
        screen.animSPKoof = 1920 * (1 / 5.2747254f + 1 / 1.6093881f);
        FillAdded();
    }

    static void Menu()
    {
        GameObject menu = new GameObject("menu");
        Add<MainMenu>(menu);
        Add<AvailibleLevels>(menu);
        Add<DisplayInfo>(menu);
        Add<EnterCite>(menu);
        FillAdded();
    }

    /// <summary>The layout that levels "1" to "8" share.</summary>
    static void Level(string name)
    {
        // At x 13, Euler y -90 turns the forward axis from +z to -x, so the camera looks across at
        // the level, which lies along z at x 0.
        GameObject camera = Make("Main Camera", new Vector3(13, 4, 0), 1);
        camera.transform.rotation = Quaternion.Euler(new Vector3(0, -90, 0));
        camera.AddComponent<Camera>();
        Add<CameraParentToSphere>(camera);

        // The floor's top face is at y 0 and it runs from z -10 to 190; the ceiling's underside is
        // at y 2, over z -5 to 5 only.
        Solid("floor", new Vector3(0, -0.5f, 90), new Vector3(1, 1, 200));
        Solid("ceiling", new Vector3(0, 2.5f, 0), new Vector3(1, 1, 10));

        GameObject sphere = Make("Sphere", new Vector3(0, 0.25f, 0), 0.5f);
        sphere.AddComponent<Rigidbody>().mass = 0.25f;
        sphere.AddComponent<Collider>();
        sphere.AddComponent<ConstantForce>();
        CharacterSphere character = Add<CharacterSphere>(sphere);
        character.leftB = character.rightB = character.jumpB = character.upB = character.attakB = true;
        character.distBetwFloorAndSphere = 0.3f;
        character.borderSphere = 0.2f;
        character.audioMultiplyer = 1;
        Add<IsSomethingUp>(sphere);
        GameObject attack = Make("attackSphere", sphere.transform.position, 0.3f);
        attack.transform.parent = sphere.transform;
        attack.AddComponent<Collider>().isTrigger = true;
        SphereAttack sphereAttack = Add<SphereAttack>(attack);
        sphereAttack.speedOut = sphereAttack.speedIn = 3;
        sphereAttack.maxScaleX = sphereAttack.maxScaleY = sphereAttack.maxScaleZ = 1.2f;

        GameObject game = Make("game", new Vector3(0, 0, 0), 1);
        // grav turns on this body's gravity; kinematic, so it stays put.
        game.AddComponent<Rigidbody>().isKinematic = true;
        GUIGameplay gameplay = Add<GUIGameplay>(game);
        gameplay.fontKoof = 40;
        gameplay.isShowAmmo = true;
        Add<WINgui>(game).animMainKoof = 1;
        Add<gameOverGUI>(game).animBackKof = 1920;
        // The pause bar's clip leaves it at the bottom of the screen.
        Add<Pause_menu>(game).animKof = -1920 / 7.5524f;
        Add<Controls>(game);
        Add<AmbientTimer>(game);
        Add<TrigGivCont>(game);
        Add<changeCameraLevels>(game).transfStartH = Make("cameraStart", new Vector3(0, -1, -5), 1).transform;
        Add<MyColors>(game).brown = new Color(0.5f, 0.3f, 0.1f);
        Add<DisplayInfo>(game);
        Add<AvailibleLevels>(game);
        Add<TurnOnOnceAnimation>(game);
        Add<grav>(game);

        // The respawn marker sits at the sphere's start, (0, 0.25, 0). The dead zone spans y -7 to
        // -5 and z -60 to 240, wider than the floor, so a fall off either end lands in it.
        GameObject respawn = Make("respawn", sphere.transform.position, 1);
        dead deadZone = Add<dead>(Trigger("deadZone", new Vector3(0, -6, 90), new Vector3(1, 2, 300)));
        deadZone.respawn = respawn;
        deadZone.Sphere = sphere;

        // Pickups at z 3, 6 and 9, ahead of the danger cube at 15, the ammo at 18, the checkpoint
        // at 20 and the finish spanning z 25 to 35.
        for (int i = 1; i <= 3; i++)
            Add<CatchIt>(Trigger("catchSphere" + i, new Vector3(0, 0.25f, 3 * i), new Vector3(0.3f, 0.3f, 0.3f)));
        Add<Ammo>(Trigger("ammo", new Vector3(0, 0.25f, 18), new Vector3(0.3f, 0.3f, 0.3f)));
        GameObject danger = Trigger("cubeDanger_main", new Vector3(0, 0.25f, 15), new Vector3(0.5f, 0.5f, 0.5f));
        Add<cubeDanger>(danger);

        GameObject checkpoint = Trigger("checkpoint", new Vector3(0, 1, 20), new Vector3(1, 2, 1));
        Respaun respaun = Add<Respaun>(checkpoint);
        GameObject lamp = Make("checkpointLight", new Vector3(0, 2.5f, 20), 1);
        respaun.respaunLight = lamp.AddComponent<Light>();

        GameObject finish = Trigger("finish", new Vector3(0, 1, 30), new Vector3(1, 4, 10));
        TriggerTouch touch = Add<TriggerTouch>(finish);
        // Only level "8" ends on the win screen and gets the music and fade objects.
        if (name == "8")
        {
            touch.isWinScreen = true;
            GameObject music = Make("music", new Vector3(0, 0, 0), 1);
            Add<ControlSound>(music).sound = music.AddComponent<AudioSource>();
            touch.soundTrack = music.transform;
            Add<InDarkOutDark>(Make("fade", new Vector3(0, 0, 0), 1)).speed = 0.02f;
        }
        FillAdded();
        // Runs after FillAdded because respaun.animClip must already hold its clips; the lamp's
        // Animation gets a state for the clip at index 1 under that clip's own name, so a Play of
        // that name on the lamp finds it.
        Animation lampAnimation = lamp.AddComponent<Animation>();
        lampAnimation.AddClip(respaun.animClip[1], respaun.animClip[1].name);
        // Also after FillAdded: the danger cube gets a Once clip named like the attack sphere's
        // _animClip, so a Play by that name on the cube has a state to start.
        Clip(danger, sphereAttack._animClip.name, WrapMode.Once);
    }

    static void Nine()
    {
        InDarkOutDark fade = Add<InDarkOutDark>(new GameObject("fade"));
        fade.onStart = true;
        fade.speed = 0.01f;
        FillAdded();
    }

    static void Ten()
    {
        Add<DrawText>(new GameObject("credits"));
        FillAdded();
    }

    public static GameObject Make(string name, Vector3 position, float scale)
    {
        GameObject o = new GameObject(name);
        o.transform.position = position;
        o.transform.localScale = new Vector3(scale, scale, scale);
        return o;
    }

    public static GameObject Solid(string name, Vector3 position, Vector3 size)
    {
        GameObject o = Make(name, position, 1);
        o.transform.localScale = size;
        o.tag = "environment";
        o.AddComponent<Collider>();
        return o;
    }

    public static GameObject Trigger(string name, Vector3 position, Vector3 size)
    {
        GameObject o = Make(name, position, 1);
        o.transform.localScale = size;
        o.AddComponent<Collider>().isTrigger = true;
        return o;
    }

    /// <summary>
    /// Only scripts added here reach Fill; components added straight through AddComponent, such as
    /// the Camera or Rigidbody, get no placeholders.
    /// </summary>
    static T Add<T>(GameObject o) where T : MonoBehaviour, new()
    {
        T script = o.AddComponent<T>();
        added.Add(script);
        return script;
    }

    static void FillAdded()
    {
        foreach (MonoBehaviour script in added) Fill(script);
        added.Clear();
    }

    /// <summary>
    /// Blank placeholders for the fields the scene file fills: a texture or font named after its
    /// field, a sound source, and one-second clips added to the object's Animation.
    /// </summary>
    public static void Fill(MonoBehaviour script)
    {
        GameObject o = script.gameObject;
        // Clip names carry the script type, so for example an empty animClip array on Respaun
        // becomes clips "Respaun.animClip0" to "Respaun.animClip3".
        string prefix = script.GetType().Name + ".";
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = f.GetValue(script);
            // Arrays are replaced only when empty, so one the builder set, like the splash clips,
            // is kept; the new clips also go onto the object's Animation through Clip.
            if (f.FieldType == typeof(AnimationClip[]) && ((AnimationClip[])value).Length == 0)
            {
                AnimationClip[] clips = new AnimationClip[4];
                for (int i = 0; i < clips.Length; i++) clips[i] = Clip(o, prefix + f.Name + i, WrapMode.Once);
                f.SetValue(script, clips);
            }
            // Any field already holding a value is left alone; this includes every value-type
            // field, whose boxed value is never null, so only unset reference fields reach the
            // checks below.
            if (value != null) continue;
            if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name });
            else if (f.FieldType == typeof(Font)) f.SetValue(script, new Font { name = f.Name });
            else if (f.FieldType == typeof(AudioSource)) f.SetValue(script, o.AddComponent<AudioSource>());
            else if (f.FieldType == typeof(AnimationClip)) f.SetValue(script, Clip(o, prefix + f.Name, WrapMode.Once));
        }
    }

    public static AnimationClip Clip(GameObject o, string name, WrapMode mode)
    {
        // Reuses the object's Animation, so all of an object's clips share one component; a clip
        // added under an existing name replaces that name's state.
        Animation animation = o.animation ?? o.AddComponent<Animation>();
        AnimationClip clip = new AnimationClip { name = name, wrapMode = mode };
        animation.AddClip(clip, name);
        return clip;
    }
}
