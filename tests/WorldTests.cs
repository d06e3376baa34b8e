/*
 * Checks the world around the player in Terrain1: shell blasts, the aim crosshair, the enemy
 * launchers and roaming tank, scoring, the end and use zones, and track effects. Tests place
 * objects with Put or Body, step frames with Input and count clones with Count. The fixed
 * 0.02-second frame and a seeded Random make timings and the enemy tank's choices repeatable.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class WorldTests
{
    static GameObject Body(string name, float x, float y, float z)
    {
        // With a Rigidbody the body takes part in overlap messages even against static colliders,
        // and with no gravity in the physics it stays still until pushed.
        var body = new GameObject(name);
        body.transform.position = new Vector3(x, y, z);
        body.AddComponent<BoxCollider>();
        body.AddComponent<Rigidbody>();
        return body;
    }

    [Fact]
    public void ShellBlastsOnHittingLeavesFireAndSoundThatRemoveThemselves()
    {
        Start("Terrain1");
        Input("Began:Fire", "");
        Assert.False(GameObject.Find("Mermi(Clone)"));
        Assert.True(GameObject.Find("Ates(Clone)"));
        Assert.True(Get<AudioSource>("Patlama_Sesi(Clone)").isPlaying);
        Assert.True(Get<Rigidbody>("TekerSag1(Enemy)").velocity.magnitude > 0);
        // The fire must outlast 80 frames (1.6 seconds), while the sound is already gone. After 30
        // more frames the fire is gone too.
        Input("*80");
        Assert.True(GameObject.Find("Ates(Clone)"));
        Assert.False(GameObject.Find("Patlama_Sesi(Clone)"));
        Input("*30");
        Assert.False(GameObject.Find("Ates(Clone)"));
    }

    [Fact]
    public void BlastPushesOnlyBodiesWithinItsRadiusAndAFallingShellJustGoes()
    {
        Start("Terrain1");
        var shell = Get<TankFire>("Top").mermi;
        Object.Instantiate(shell, new Vector3(600, -2, 0), Quaternion.identity);
        Input("");
        Assert.False(GameObject.Find("Mermi(Clone)"));
        Assert.False(GameObject.Find("Ates(Clone)"));

        // The near body is √50 ≈ 7.07 from the shell and the far one √925 ≈ 30.4, so the blast
        // radius must lie between them.
        var near = Body("near", 300, 5, 305).rigidbody;
        var far = Body("far", 300, 5, 330).rigidbody;
        Object.Instantiate(shell, new Vector3(300, 0, 300), Quaternion.identity);
        Input("");
        Assert.True(GameObject.Find("Ates(Clone)"));
        // AddExplosionForce pushes away from a spot upwardsModifier below the blast, so with a
        // modifier that is not negative, a body above the blast and to its +z side gains positive
        // y and z velocity.
        Assert.True(near.velocity.z > 0 && near.velocity.y > 0);
        Assert.Equal(0, far.velocity.magnitude);
    }

    [Fact]
    public void AimButtonTogglesTheAimCameraAndTheCrosshairSitsWhereTheGunRayMeetsAWall()
    {
        Start("Terrain1");
        Input("Began:Aim");
        Assert.True(Get<Camera>("Aim_Camera").enabled);
        Assert.True(Get<GUITexture>("Crosshair").enabled);
        var cube = GameObject.Find("Crosshair_Cube").transform;
        // The gun ray meets the wall travelling in -x, so Collider.Entry gives the +x face's
        // normal, and the cube's up must point along it.
        Assert.True((cube.position - new Vector3(-49, 14, 0)).magnitude < 0.001f);
        Assert.True((cube.rotation * Vector3.up - Vector3.right).magnitude < 0.001f);
        Input("Began:Aim");
        Assert.False(Get<Camera>("Aim_Camera").enabled);
        Assert.False(Get<GUITexture>("Crosshair").enabled);
    }

    [Fact]
    public void EnemyGunsTurnToGovdeAndFireOnceEveryFiveSecondsWhileTheySeeIt()
    {
        Start("Terrain1");
        // The first volley of three comes on frame 6. The next comes 250 frames (five seconds)
        // later, on frame 256, which lies in the six frames after frame 254.
        Input("*5");
        Assert.Equal(0, Count("Roket(Clone)"));
        Input("");
        Assert.Equal(3, Count("Roket(Clone)"));
        Input("*248");
        Assert.Equal(3, Count("Roket(Clone)"));
        Input("*6");
        Assert.Equal(6, Count("Roket(Clone)"));
        var head = GameObject.Find("Doner_Govde(Enemy)").transform;
        var toGovde = (GameObject.Find("Govde").transform.position - head.position).normalized;
        Assert.True((head.forward - toGovde).magnitude < 0.001f);
        var launcher = GameObject.Find("Roketatar_Bas").transform;
        Assert.True((launcher.forward - (GameObject.Find("Govde").transform.position - launcher.position).normalized).magnitude < 0.01f);
    }

    [Fact]
    public void EnemyGunsHoldFireOutOfRangeOrSightAndTheSecondLauncherStopsWhenTheFirstHeadFalls()
    {
        Start("Terrain1");
        foreach (var name in new[] { "Top(Enemy)", "Roketatar_Bas", "Roketatar_Bas1" }) Get<AIAtes>(name).range = 10;
        Input("*20");
        Assert.Equal(0, Count("Roket(Clone)"));

        Start("Terrain1");
        // At z = 200 Govde is expected out of sight, so the launcher never finds a target.
        Put("Govde", 0, 3, 200);
        Input("*20");
        Assert.Equal(0, Count("Roket(Clone)"));
        Assert.False(Get<AIAtes>("Roketatar_Bas").isTargetFound);

        // The test name calls this the first head falling: the second launcher must then disable
        // itself while the first stays enabled.
        GameObject.Find("Roketatar_Bas").AddComponent<Rigidbody>();
        Input("");
        Assert.False(Get<AIAtes>("Roketatar_Bas1").enabled);
        Assert.True(Get<AIAtes>("Roketatar_Bas").enabled);
    }

    /// <summary>
    /// Setting Random.seed rebuilds the generator, so the enemy tank's draws after Start repeat for
    /// a given seed.
    /// </summary>
    static void Roam(int seed)
    {
        Start("Terrain1");
        Random.seed = seed;
    }

    [Fact]
    public void EnemyTankDrivesForwardWhenItsLeftRayFindsRoom()
    {
        Roam(1);
        Input("*3");
        Assert.Equal(1, Get<EnemyTankMoveAI>("Govde(Enemy)").i1);
        Assert.Equal(100, Motor("TekerSag3(Enemy)"));
        Assert.Equal(100, Motor("TekerSol3(Enemy)"));
    }

    [Fact]
    public void EnemyTankChoosesBackStopOrAgainByTheRoomEachRayFinds()
    {
        Roam(1);
        Put("Wall_Left", -20, 5, 20);
        Input("");
        Assert.Equal(-100, Motor("TekerSag2(Enemy)"));
        Assert.Equal(-100, Motor("TekerSol2(Enemy)"));

        Roam(1);
        Input("*3");
        // With both rays blocked, the tank stops first and, within five frames, turns in place
        // with equal and opposite motors of magnitude 100.
        Put("Wall_Left", -20, 5, 20);
        Put("Wall_Right", 20, 5, 20);
        Input("");
        Assert.Equal(0, Motor("TekerSag2(Enemy)"));
        Input("*5");
        Assert.NotEqual(1, Get<EnemyTankMoveAI>("Govde(Enemy)").i1);
        Assert.Equal(-Motor("TekerSag2(Enemy)"), Motor("TekerSol2(Enemy)"));
        Assert.Equal(100, System.Math.Abs(Motor("TekerSag2(Enemy)")));

        Roam(1);
        Put("Wall_Right", 100, 5, 500);
        Input("*5");
        Assert.Equal(0, Motor("TekerSag2(Enemy)"));
    }

    [Fact]
    public void EnemyTankTurnsLeftOrRightForThreeSecondsThenStops()
    {
        Roam(5);
        Input("");
        Assert.Equal(-100, Motor("TekerSag5(Enemy)"));
        Assert.Equal(100, Motor("TekerSol5(Enemy)"));
        int frames = 1;
        for (; frames < 200 && Motor("TekerSag5(Enemy)") == -100; frames++) Input("");
        // Three seconds is 150 frames; the range allows for the frame the turn is chosen on and
        // the check after the last one.
        Assert.InRange(frames, 150, 152);
        Assert.Equal(0, Motor("TekerSol5(Enemy)"));

        Roam(0);
        Input("");
        Assert.Equal(100, Motor("TekerSag1(Enemy)"));
        Assert.Equal(-100, Motor("TekerSol1(Enemy)"));
    }

    [Fact]
    public void KnockedOutEnemyStopsFiringLosesItsGuardAndScores100Once()
    {
        PlayerPrefs.SetInt("Player Score", 0);
        Start("Terrain1");
        // The wheel's hinge breaks because the stub's AddForce destroys a HingeJoint when one
        // force exceeds its breakForce.
        Input("Began:Fire", "*2");
        Assert.Null(GameObject.Find("TekerSag1(Enemy)").hingeJoint);
        Assert.False(Get<AIAtes>("Top(Enemy)").enabled);
        Assert.False(GameObject.Find("TekerKoruyucuCollider1(Enemy)"));
        Assert.True(GameObject.Find("Doner_Govde(Enemy)").rigidbody);
        Input("*10");
        Assert.Equal("Score : 100", Get<GUIText>("Score").text);
    }

    [Fact]
    public void DrivingIntoTheEndZoneShowsTheEndFrameWhoseTouchSavesAndReturnsToTheGarage()
    {
        PlayerPrefs.SetInt("Player Score", 0);
        Start("Terrain1");
        Input("");
        Get<ScoreModifier>("Score").AddScore(7);
        // A plain body in the end zone must not open the end frame; leaving and re-entering with
        // Govde must still give only one.
        Body("shell", 0, 3, -58);
        Input("");
        Assert.False(GameObject.Find("End_Frame(Clone)"));
        Put("Govde", 0, 3, -58);
        Input("");
        Put("Govde", 0, 3, 0);
        Input("");
        Put("Govde", 0, 3, -58);
        Input("");
        Assert.Equal(1, Count("End_Frame(Clone)"));
        Input("Began:End_Frame(Clone)");
        Assert.Equal("Garage_Begin", Application.loadedLevelName);
        Assert.Contains("Player Score=7", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void UseButtonIsShownOnceWhileGovdeStandsInTheZoneAndGoesWhenItLeaves()
    {
        Start("Terrain1");
        Put("Govde", 30, 3, -30);
        Input("*5");
        Assert.Equal(1, Count("Use_Button(Clone)"));
        Put("Govde", 0, 3, 0);
        Input("*2");
        Assert.Equal(0, Count("Use_Button(Clone)"));
    }

    [Fact]
    public void TrackMarksAndDustFollowTheGround()
    {
        Start("Terrain1");
        var marks = Get<ParticleSystem>("Teker_Izi");
        Input("*2");
        Assert.True(marks.enableEmission);
        // Lifted to y = 50, the emitter is away from the ground, and its emission is expected to
        // be off.
        Put("Teker_Izi", -4, 50, -6);
        Input("");
        Assert.False(marks.enableEmission);

        var dust = Get<ParticleSystem>("Palet_Tozu");
        Input("*2");
        Assert.Equal(1, dust.startLifetime);
        Input("Stationary:Forward *2");
        Assert.Equal(3, dust.startLifetime);
        Assert.Equal(8, dust.startSize);
        Put("Palet_Tozu", 0, 3, 0);
        Input("*3");
        // Three idle frames only move the lifetime and size from 3 and 8 to 2.98 and 7.92, so they
        // ease back rather than dropping to the idle lifetime of 1.
        Assert.Equal(2.98f, dust.startLifetime, 3);
        Assert.Equal(7.92f, dust.startSize, 3);
    }
}
