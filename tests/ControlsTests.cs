/*
 * Drives the Terrain1 level through Game.Start and Game.Input and checks the player's controls by
 * their effects: hinge motor target velocities, wheel collider torque and steering, engine pitch,
 * the gun's angle, the enabled flags of the control scripts and the saved score. Every test begins
 * with its own Start, and Time fixes a frame at 0.02 seconds, so counts of frames stand for exact
 * times.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class ControlsTests
{
    static readonly string[] Wheels = { "TekerSag1", "TekerSag3", "TekerSag5", "TekerSol1", "TekerSol3", "TekerSol5" };

    [Fact]
    public void HeldArrowDrivesEveryWheelAndRaisesThePitchNoFingerStopsThem()
    {
        Start("Terrain1");
        Input("Stationary:Forward *3");
        foreach (var wheel in Wheels) Assert.Equal(15, Motor(wheel));
        var engine = Get<AudioSource>("Govde");
        // Three held frames take the pitch to 1.075, but one frame with no touch brings it only to
        // 1.05, while the motors return to 0 at once.
        Assert.Equal(1.075f, engine.pitch, 3);
        Input("");
        foreach (var wheel in Wheels) Assert.Equal(0, Motor(wheel));
        Assert.Equal(1.05f, engine.pitch, 3);
    }

    [Fact]
    public void WheelMotorsStopAtTheirLimitsAndTurnOppositeSides()
    {
        Start("Terrain1");
        Input("Stationary:Forward *20");
        // Twenty held frames run into the forward cap of 50, and thirty backward frames reach the
        // cap of -30, so the limits differ by direction.
        Assert.Equal(50, Motor("TekerSag2"));
        Assert.True(Get<AudioSource>("Govde").pitch <= 1.605f);
        Input("Stationary:Backward *30");
        Assert.Equal(-30, Motor("TekerSol2"));
        // The empty line first stops the motors, and the turn is then expected to drive the two
        // sides at -30 and 50.
        Input("", "Stationary:Left *20");
        Assert.Equal(-30, Motor("TekerSag4"));
        Assert.Equal(50, Motor("TekerSol4"));
        // A Began touch on Right leaves the turn motor as it was, so only held touches are
        // expected to drive the wheels.
        Input("Began:Right");
        Assert.Equal(-30, Motor("TekerSag4"));
    }

    [Fact]
    public void TurretTurnsWhileTouchedAndStopsWhenLifted()
    {
        Start("Terrain1");
        Input("Began:Turret_Left");
        Assert.Equal(-20, Motor("Doner_Govde"));
        Input("Ended:Turret_Left");
        Assert.Equal(0, Motor("Doner_Govde"));
        Input("Began:Turret_Right");
        Assert.Equal(20, Motor("Doner_Govde"));
        // Another touch ends on Aim in the same frame, and the turret must keep turning at 20,
        // because only an Ended touch on its own button stops it.
        Input("Stationary:Turret_Right Ended:Aim");
        Assert.Equal(20, Motor("Doner_Govde"));
    }

    [Fact]
    public void GunTurnsDownAndUpAndIsKeptAt73AndAbove()
    {
        Start("Terrain1");
        var top = GameObject.Find("Top").transform;
        // The asserts imply 0.2 degrees per held frame from a start of 74: ten down frames give
        // 76, five up frames then give 75, and further up frames never go under 73.
        Input("Stationary:Gun_Down *10");
        Assert.Equal(76, top.localEulerAngles.x, 2);
        Input("Stationary:Gun_Up *5");
        Assert.Equal(75, top.localEulerAngles.x, 2);
        for (int i = 0; i < 30; i++)
        {
            Input("Stationary:Gun_Up");
            Assert.True(top.localEulerAngles.x >= 72.99f);
        }
        // An angle far below the limit must be put back to 74 within one idle frame.
        top.localEulerAngles = new Vector3(40, 0, 0);
        Input("");
        Assert.Equal(74, top.localEulerAngles.x, 2);
    }

    [Fact]
    public void FireLaunchesAShellAheadPushesGovdeBackAndPlaysTheSound()
    {
        Start("Terrain1");
        var top = GameObject.Find("Top").transform;
        Input("Began:Fire");
        var shell = GameObject.Find("Mermi(Clone)");
        var velocity = shell.rigidbody.velocity;
        Assert.Equal(200, velocity.magnitude, 1);
        Assert.True((velocity.normalized - top.forward).magnitude < 0.001f);
        // The shell starts ten units ahead along top.forward and has already moved one physics
        // step, 200 × 0.02 = 4 units.
        var ahead = top.position + top.forward * 10 + velocity * Time.fixedDeltaTime;
        Assert.True((shell.transform.position - ahead).magnitude < 0.001f);
        Assert.True((Get<Rigidbody>("Govde").velocity + top.forward * 5).magnitude < 0.001f);
        Assert.True(Get<AudioSource>("Top").isPlaying);
    }

    [Fact]
    public void FireWaitsTwoSecondsToReload()
    {
        Start("Terrain1");
        // The press after 90 idle frames comes about 1.8 seconds after the first, which is too
        // early. Twenty more frames pass the two seconds, so the last press fires.
        Input("Began:Fire", "*90", "Began:Fire");
        Assert.False(GameObject.Find("Mermi(Clone)"));
        Input("*20", "Began:Fire");
        Assert.True(GameObject.Find("Mermi(Clone)"));
    }

    [Fact]
    public void ChangeVehicleHandsTheControlsAndCameraToTheBoatAndBack()
    {
        Start("Terrain1");
        var follow = Get<SmoothFollow>("Main Camera");
        Input("Began:Change_Vehicle", "*100");
        Assert.False(Get<TankFire>("Top").enabled);
        Assert.False(Get<HingeMoveSol>("TekerSol4").enabled);
        Assert.False(Get<HingeDonerGovdeRotate>("Doner_Govde").enabled);
        Assert.True(Get<Boat_Move>("attack_boat").enabled);
        Assert.Equal(GameObject.Find("Boat_Follower").transform, follow.target);
        Assert.True(Get<GUIText>("Anchor_Text").color.a > 0);
        Assert.True(follow.transform.position.x > 90);
        Input("Began:Change_Vehicle");
        Assert.True(Get<TankFire>("Top").enabled);
        Assert.True(Get<HingeMoveSag>("TekerSag2").enabled);
        Assert.True(Get<MoveGunupdown>("Top").enabled);
        Assert.False(Get<Boat_Move>("attack_boat").enabled);
        Assert.Equal(GameObject.Find("Top").transform, follow.target);
        Assert.Equal(0, Get<GUIText>("Anchor_Text").color.a);
    }

    [Fact]
    public void BoatAnchorPropellersRudderAndHatch()
    {
        Start("Terrain1");
        var boat = Get<Rigidbody>("attack_boat");
        var wheels = GameObject.Find("attack_boat").GetComponents(typeof(WheelCollider));
        Input("Began:Change_Vehicle", "Began:Anchor");
        Assert.Equal(RigidbodyConstraints.None, boat.constraints);
        Input("Stationary:Forward");
        foreach (WheelCollider wheel in wheels) Assert.Equal(1, wheel.motorTorque);
        Assert.Equal(800, Motor("pervane2"));
        Input("Stationary:Backward");
        Assert.Equal(-800, Motor("pervane1"));
        Input("Stationary:Right *2");
        Assert.Equal(-1, ((WheelCollider)wheels[3]).steerAngle);
        Assert.Equal(20, Motor("pervane_baglayici2"));
        Input("Stationary:Hatch_Up");
        Assert.Equal(30, Motor("attack_boat_kapak"));
        Input("Began:Anchor");
        Assert.Equal(RigidbodyConstraints.FreezePosition, boat.constraints);
    }

    [Fact]
    public void BoatRudderStopsPast20AndOtherTouchesStopTheBoat()
    {
        Start("Terrain1");
        var wheels = GameObject.Find("attack_boat").GetComponents(typeof(WheelCollider));
        Input("Began:Change_Vehicle", "Stationary:Left *60");
        // The rudder steps 0.5 a frame (two Right frames gave -1) and stops at the first value
        // past 20, so sixty frames, which would reach 30, leave it at 20.5.
        Assert.Equal(20.5f, ((WheelCollider)wheels[2]).steerAngle);
        Input("Stationary:Forward Stationary:Hatch_Down");
        Assert.Equal(-30, Motor("attack_boat_kapak"));
        // A Moved touch, unlike a Stationary one, must stop every propeller, hinge and wheel
        // torque, while the rudder keeps its angle.
        Input("Moved:Forward");
        foreach (WheelCollider wheel in wheels) Assert.Equal(0, wheel.motorTorque);
        foreach (var part in new[] { "pervane1", "pervane2", "pervane_baglayici1", "pervane_baglayici2", "attack_boat_kapak" })
            Assert.Equal(0, Motor(part));
        Assert.Equal(20.5f, ((WheelCollider)wheels[2]).steerAngle);
    }

    [Fact]
    public void ScoreIsLoadedAndShownAndEscapeSavesAndQuits()
    {
        // PlayerPrefs keeps its values in a static dictionary, so the value set before Start is
        // the one the level shows.
        PlayerPrefs.SetInt("Player Score", 40);
        Start("Terrain1");
        Input("");
        Assert.Equal("Score : 40", Get<GUIText>("Score").text);
        Get<ScoreModifier>("Score").AddScore(2);
        Input("Escape");
        Assert.True(Host.quit);
        // Escape saves 40 + 2 = 42 to PlayerPrefs.txt in the working folder before quitting.
        Assert.Contains("Player Score=42", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void OkButtonClosesThePanelAndItsCopy()
    {
        Start("Terrain1");
        Assert.True(GameObject.Find("Gui1(Clone)"));
        Input("Stationary:OK");
        Assert.False(GameObject.Find("Gui"));
        Assert.False(GameObject.Find("Gui1(Clone)"));
    }
}
