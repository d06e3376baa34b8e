// The host's part of Unity's level loading: builds each level's objects in code, named as the
// scripts look them up and wired through their public fields. No scene files; art and sound are
// blank placeholders. GUI textures sit in viewport units (0..1), the world in metres.
using System;
using UnityEngine;

/// <summary>
/// Each level is rebuilt from nothing in code. Play.Start points Host.BuildLevel at Build, and
/// Host.Load calls it with Host.building set after destroying every live object, then wakes the
/// active objects made here.
/// </summary>
public static class Levels
{
    public static void Build(string name)
    {
        // Names must match exactly; any other name builds nothing, so Load leaves an empty level
        // with only Application.loadedLevelName changed.
        if (name == "Garage_Begin") GarageBegin();
        else if (name == "Terrain1") Terrain1();
    }

    static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);

    /// <summary>
    /// The GameObject constructor adds the Transform and enters the object into Host.live, so
    /// GameObject.Find sees it while it is active, and the next Load destroys it.
    /// </summary>
    static GameObject Make(string name, Vector3 position, Vector3? scale = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = position;
        gameObject.transform.localScale = scale ?? V(1, 1, 1);
        return gameObject;
    }

    /// <summary>
    /// During a build, AddComponent does not wake the component, so the values set here are in
    /// place before Host.Load runs Awake; outside a build, Awake would run before set.
    /// </summary>
    static T Add<T>(GameObject gameObject, Action<T> set = null) where T : Component
    {
        var component = gameObject.AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    static GameObject Box(string name, Vector3 position, Vector3 scale, bool trigger = false)
    {
        var gameObject = Make(name, position, scale);
        Add<BoxCollider>(gameObject, c => c.isTrigger = trigger);
        return gameObject;
    }

    /// <summary>
    /// FreezePosition holds all three position axes but leaves rotation free; the mass is set
    /// either way.
    /// </summary>
    static Rigidbody Body(GameObject gameObject, float mass, bool frozen) =>
        Add<Rigidbody>(gameObject, b => { b.mass = mass; b.constraints = frozen ? RigidbodyConstraints.FreezePosition : RigidbodyConstraints.None; });

    /// <summary>
    /// The texture's centre is x, y, and its size is width by height, all in viewport units, which
    /// GUITexture.HitTest reads. For example, Forward at (0.1, 0.35) with the default 0.08 by 0.1
    /// takes touches from x 0.06 to 0.14 and y 0.3 to 0.4, and Play turns a touch on it into pixel
    /// (128, 252).
    /// </summary>
    static GUITexture Texture(string name, float x, float y, float width = 0.08f, float height = 0.1f) =>
        Add<GUITexture>(Make(name, V(x, y, 0), V(width, height, 1)));

    /// <summary>
    /// Deactivated after it is built, a prefab's components are never woken, since Load wakes only
    /// active objects, and Find and the frame step skip it; Object.Instantiate makes an active copy
    /// and wakes that copy.
    /// </summary>
    static GameObject Prefab(GameObject gameObject)
    {
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// length is how long AudioSource.isPlaying stays true after Play or PlayOneShot.
    /// </summary>
    static AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

    static void GarageBegin()
    {
        // These five way points become Pos1 to Pos5, and the camera starts on the first.
        var path = new[] { V(0, 3, -12), V(4, 3, -10), V(8, 4, -4), V(8, 5, 4), V(0, 6, 10) };
        for (int i = 0; i < path.Length; i++) Make("Pos" + (i + 1), path[i]);
        Make("Govde", V(0, 1, 0));
        var camera = Make("Main Camera", path[0]);
        Add<Camera>(camera);
        Add<CameraGarageMover>(camera);
        // Alpha 0 makes each menu texture start fully transparent, keeping GUITexture's default
        // grey.
        GUITexture Hidden(GUITexture texture)
        {
            texture.color = new Color(0.5f, 0.5f, 0.5f, 0);
            return texture;
        }
        // StartButton sits on its own object with no texture and reaches the three textures only
        // through its fields.
        Add<StartButton>(new GameObject("Menu"), menu =>
        {
            menu.garagePicture = Hidden(Texture("Desert_Hunter_GuiTexture", 0.5f, 0.8f, 0.6f, 0.2f));
            menu.startPicture = Hidden(Texture("Start_GuiTexture", 0.5f, 0.45f, 0.2f, 0.1f));
            menu.exitPicture = Hidden(Texture("Exit_GuiTexture", 0.5f, 0.3f, 0.2f, 0.1f));
        });
    }

    static void Terrain1()
    {
        // The buttons; the arrows serve both the tank and the boat.
        GUITexture forward = Texture("Forward", 0.1f, 0.35f), backward = Texture("Backward", 0.1f, 0.15f),
            left = Texture("Left", 0.04f, 0.25f), right = Texture("Right", 0.16f, 0.25f),
            turretLeft = Texture("Turret_Left", 0.76f, 0.1f), turretRight = Texture("Turret_Right", 0.86f, 0.1f),
            gunUp = Texture("Gun_Up", 0.96f, 0.3f), gunDown = Texture("Gun_Down", 0.96f, 0.15f),
            fire = Texture("Fire", 0.86f, 0.3f), anchor = Texture("Anchor", 0.84f, 0.9f),
            hatchUp = Texture("Hatch_Up", 0.3f, 0.1f), hatchDown = Texture("Hatch_Down", 0.4f, 0.1f);
        // Change_Vehicle is put on its own texture object rather than given the texture through a
        // field.
        Add<Change_Vehicle>(Texture("Change_Vehicle", 0.94f, 0.9f).gameObject);

        // The world: the ground and a wall on each side, which the rays of the gun and the enemy
        // tank meet.
        Box("Zemin", V(0, -10, 0), V(1000, 20, 1000));
        Box("Wall_Left", V(-50, 5, 20), V(2, 20, 100));
        Box("Wall_Right", V(50, 5, 20), V(2, 20, 100));

        // The shell, its fire and its blast sound.
        var ates = Prefab(Make("Ates", V(0, 0, 0)));
        // With duration 1 and lifetime 1, IsAlive turns false 2 seconds after the particle system
        // wakes. On this prefab that happens only for a copy, timed from its Instantiate.
        Add<ParticleSystem>(ates, p => { p.duration = 1; p.startLifetime = 1; });
        Add<ParticleKiller>(ates);
        var blast = Prefab(Make("Patlama_Sesi", V(0, 0, 0)));
        // playOnAwake defaults to true, so each copy starts the 1.5-second clip as it is made.
        Add<AudioSource>(blast, a => a.clip = Clip("explosion", 1.5f));
        Add<SoundKiller>(blast);
        var shell = Prefab(Box("Mermi", V(0, 0, 0), V(0.5f, 0.5f, 0.5f)));
        Body(shell, 1, false);
        // mermidestroy gets the inactive prefabs themselves, and because Instantiate copies fields
        // member by member, every copied shell keeps these same two references.
        Add<mermidestroy>(shell, m => { m.ates = ates; m.patlamasesiobjesi = blast; });
        var rocket = Prefab(Box("Roket", V(0, 0, 0), V(0.5f, 0.5f, 1.5f)));
        // The rocket has a free body of mass 1 and no script; all three launchers below share it.
        Body(rocket, 1, false);

        // The player's tank. Nothing drives its body here, so it is held in place.
        var govde = Box("Govde", V(0, 3, 0), V(6, 2, 8));
        // This tag is what CompareTag("Player") matches.
        govde.tag = "Player";
        Body(govde, 1000, true);
        // playOnAwake stays true here, so the 1-second engine clip starts when Load wakes the
        // tank.
        Add<AudioSource>(govde, a => a.clip = Clip("engine", 1));
        var turret = Make("Doner_Govde", V(0, 5, 0));
        Add<HingeJoint>(turret);
        Add<HingeDonerGovdeRotate>(turret, h => { h.leftPicture = turretLeft; h.rightPicture = turretRight; });
        var crosshairCube = Make("Crosshair_Cube", V(0, 0, 0));
        var top = Make("Top", V(0, 14, 0));
        // Euler(74, 0, 0) tilts the gun's forward down to about (0, -0.96, 0.28), so from y 14 it
        // drops 0.96 m for every 0.28 m it moves forward.
        top.transform.rotation = Quaternion.Euler(74, 0, 0);
        // playOnAwake false keeps the fire clip silent at wake.
        Add<AudioSource>(top, a => { a.clip = Clip("fire", 1); a.playOnAwake = false; });
        Add<TankFire>(top, t => { t.mermi = shell; t.sound = Clip("shot", 1); t.fireButtonPic = fire; });
        Add<MoveGunupdown>(top, m => { m.upPicture = gunUp; m.downPicture = gunDown; });
        Add<RayCastCrosshair>(top, r => r.CrosshairCube = crosshairCube.transform);
        for (int i = 1; i <= 5; i++)
        {
            // Wheel i sits at z = -5 + 2.5(i - 1), that is -5, -2.5, 0, 2.5 and 5, and x ±3.5 puts
            // each pair just outside the body's 6 m width.
            var sag = Make("TekerSag" + i, V(3.5f, 1.1f, -5 + 2.5f * (i - 1)));
            Add<HingeJoint>(sag);
            // Right and left wheels get the same limits, 50 forward and 30 backward, and the same
            // four arrow textures.
            Add<HingeMoveSag>(sag, h => { h.maxVelocityForward = 50; h.maxVelocityBackward = 30; h.forwardPicture = forward; h.backwardPicture = backward; h.leftPicture = left; h.rightPicture = right; });
            var sol = Make("TekerSol" + i, V(-3.5f, 1.1f, -5 + 2.5f * (i - 1)));
            Add<HingeJoint>(sol);
            Add<HingeMoveSol>(sol, h => { h.maxVelocityForward = 50; h.maxVelocityBackward = 30; h.forwardPicture = forward; h.backwardPicture = backward; h.leftPicture = left; h.rightPicture = right; });
        }
        // Track marks and dust, on the ground beside the tank.
        var marks = Box("Teker_Izi", V(-4, 0, -6), V(1, 1, 1), true);
        Body(marks, 1, true);
        // Emission starts off on the track marks.
        Add<ParticleSystem>(marks, p => p.enableEmission = false);
        Add<Teker_iz_ayarlayici>(marks);
        var dust = Box("Palet_Tozu", V(4, 0, -6), V(1, 1, 1), true);
        Body(dust, 1, true);
        Add<ParticleSystem>(dust, p => { p.startLifetime = 1; p.startSize = 0; });
        Add<tank_palet_toz_ayarlayici>(dust);

        // Aim: the aim camera and crosshair, off until the aim button is touched.
        var aimCamera = Add<Camera>(Make("Aim_Camera", V(0, 14, 0)), c => c.enabled = false);
        var crosshair = Texture("Crosshair", 0.5f, 0.5f, 0.05f, 0.05f);
        // The crosshair texture starts disabled, like the aim camera, and AimButton holds both
        // through its fields.
        crosshair.enabled = false;
        Add<AimButton>(Texture("Aim", 0.6f, 0.9f).gameObject, a => { a.camera1 = aimCamera; a.crosshair = crosshair; });

        // The boat, anchored, with its controls off until the vehicle is changed.
        var boat = Box("attack_boat", V(100, 2, 0), V(6, 3, 14));
        // The boat weighs 2000 with its position frozen, 100 m to the right of the tank.
        Body(boat, 2000, true);
        var wheels = new WheelCollider[4];
        // The four WheelColliders share one object, so GetComponent would return only the first.
        // The fields below tell them apart by index: 0 back left, 1 back right, 2 front left, 3
        // front right.
        for (int i = 0; i < 4; i++) wheels[i] = Add<WheelCollider>(boat);
        Add<Boat_Move>(boat, b =>
        {
            // While disabled, Boat_Move still gets Awake when Load wakes the boat, but the frame
            // step skips its Start and Update until it is enabled.
            b.enabled = false;
            b.forwardpicture = forward; b.backwardpicture = backward; b.leftpicture = left; b.rightpicture = right;
            b.kapakUPpicture = hatchUp; b.kapakDOWNpicture = hatchDown; b.anchorPicture = anchor;
            b.blwheelcollider = wheels[0]; b.brwheelcollider = wheels[1]; b.flwheelcollider = wheels[2]; b.frwheelcollider = wheels[3];
        });
        // The propellers, their mounts and the hatch get hinge joints and no script.
        foreach (var (name, position) in new[] { ("pervane1", V(98, 1, -8)), ("pervane2", V(102, 1, -8)),
            ("pervane_baglayici1", V(98, 2, -7)), ("pervane_baglayici2", V(102, 2, -7)), ("attack_boat_kapak", V(100, 4, 2)) })
            Add<HingeJoint>(Make(name, position));
        Add<FollowTransform>(Make("Boat_Follower", boat.transform.position), f => f.targetTransform = boat.transform);

        var camera = Make("Main Camera", V(0, 20, -20));
        Add<Camera>(camera);
        // The camera follows the gun, not the body. With Top at (0, 14, 0) facing heading 0,
        // SmoothFollow's wanted point is (0, 19, -10), 10 m behind and 5 m above, and each
        // LateUpdate moves the camera toward it from its start at (0, 20, -20).
        Add<SmoothFollow>(camera, s => s.target = top.transform);
        // Alpha 0 hides the anchor text; its position is in viewport units, like the textures.
        Add<GUIText>(Make("Anchor_Text", V(0.5f, 0.95f, 0)), t => { t.text = "Anchor"; t.color = new Color(1, 1, 1, 0); });
        var score = Make("Score", V(0.1f, 0.95f, 0));
        Add<GUIText>(score);
        Add<ScoreModifier>(score);

        // The panel and the copy of its second page, closed by the OK button.
        Texture("Gui", 0.5f, 0.6f, 0.5f, 0.3f);
        // Gui1 is built and deactivated, and its copy, named Gui1(Clone), is the one that is
        // active. Instantiate wakes the copy at once, during the build, and Load's wake pass then
        // finds it already awake.
        var page = Prefab(Texture("Gui1", 0.5f, 0.6f, 0.5f, 0.3f).gameObject);
        UnityEngine.Object.Instantiate(page, page.transform.position, page.transform.rotation);
        Add<okbuttondestroyer>(Texture("OK", 0.5f, 0.4f).gameObject);

        // The enemy tank, in front of the player's gun.
        Add<EnemyTankMoveAI>(Box("Govde(Enemy)", V(0, 4, 12), V(4, 2, 8)));
        for (int i = 1; i <= 5; i++)
        {
            // Enemy wheel i sits at z = 8.5 + 1.75(i - 1), from 8.5 to 15.5, under the enemy body
            // spanning z 8 to 16; only the right-hand joints get breakForce 30000.
            Add<HingeJoint>(Make("TekerSag" + i + "(Enemy)", V(2.5f, 1.1f, 8.5f + 1.75f * (i - 1))), h => h.breakForce = 30000);
            Add<HingeJoint>(Make("TekerSol" + i + "(Enemy)", V(-2.5f, 1.1f, 8.5f + 1.75f * (i - 1))));
        }
        // Find returns the first active object with this name, here the first right wheel made
        // above.
        var wheel = GameObject.Find("TekerSag1(Enemy)");
        wheel.transform.localScale = V(1, 2, 2);
        // Only this wheel gets a larger scale, a box collider and a free body of mass 1; the guard
        // box beside it at x 3.5 has no body.
        Add<BoxCollider>(wheel);
        Body(wheel, 1, false);
        Box("TekerKoruyucuCollider1(Enemy)", V(3.5f, 1.1f, 8.5f), V(0.5f, 2, 2));
        var head = Make("Doner_Govde(Enemy)", V(0, 5.5f, 12));
        Add<EnemyDonerGovdeRotate>(head);
        Add<TankHeadDisable>(head);

        // The enemy guns: each turns to Govde and fires when the ray from its start point meets it.
        void Launcher(string name, Vector3 position, string rayStart, Vector3 rayPosition, float rayTurn)
        {
            var ray = Make(rayStart, rayPosition);
            // The ray start's heading is rayTurn degrees about Y: 0 faces +z, 180 faces -z and 270
            // faces -x, so RayStart(Enemy) at (0, 3, 7) looks along -x.
            ray.transform.rotation = Quaternion.Euler(0, rayTurn, 0);
            var launcher = Make(name, position);
            // Each launcher is turned only once, at build time, toward Govde's position at that
            // moment. For example, Top(Enemy) at (0, 6.5, 12) looks along (0, -3.5, -12).
            launcher.transform.rotation = Quaternion.LookRotation(govde.transform.position - position);
            Add<AIAtes>(launcher, a => { a.mermi = rocket; a.RaycastStartPoint = ray; });
        }
        Launcher("Top(Enemy)", V(0, 6.5f, 12), "RayStart(Enemy)", V(0, 3, 7), 270);
        Launcher("Roketatar_Bas", V(40, 10, 0), "RayStart_Roketatar_Bas", V(35, 3, 0), 0);
        Launcher("Roketatar_Bas1", V(-40, 10, 0), "RayStart_Roketatar_Bas1", V(-35, 3, 0), 180);

        // The end zone and the use zone, with what they show.
        var endFrame = Prefab(Texture("End_Frame", 0.5f, 0.5f, 0.4f, 0.4f).gameObject);
        // Endgame sits on the inactive end frame, so it is not woken and gets no Start or Update
        // while the frame stays inactive; End holds the frame through its field.
        Add<Endgame>(endFrame);
        // End_Zone is a trigger 10 m wide centred at z -60, so it spans z -65 to -55.
        Add<End>(Box("End_Zone", V(0, 3, -60), V(10, 6, 10), true), e => e.endFrame = endFrame);
        var useButton = Prefab(Texture("Use_Button", 0.7f, 0.85f).gameObject);
        // The use button is an inactive prefab handed to UseButtonCollider on the trigger at (30,
        // 3, -30).
        Add<UseButtonCollider>(Box("Use_Zone", V(30, 3, -30), V(10, 6, 10), true), u => u.useButton = useButton);
    }
}
