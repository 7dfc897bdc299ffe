/*
 * Drives the car scene with touch frames and checks three things: what the controls write to
 * CarMain's statics, how CarControl's velocity and heading respond, and which texture each button
 * shows. Scene's constructor resets the scene, and each test then adds a new Car before any
 * button, so in a frame the car's FixedUpdate runs ahead of every button's messages. Buttons from
 * Scene cover (0,0) to (100,100) in touch space, origin bottom-left, so (50,50) lands on them and
 * (500,50) misses.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Scene
{
    private readonly CarControl car;

    public DrivingTests()
    {
        car = new GameObject("Car").AddComponent<CarControl>();
    }

    private Vector3 Velocity => car.rigidbody.velocity;

    [Fact]
    public void GasSpeedsTheCarForwardWhileHeld()
    {
        var gas = Button<GasButton>();
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.Equal(1, CarMain.CarEngine);
        Assert.Same(gas.GasNot, gas.guiTexture.texture);
        Frames(60, Touch(50, 50, TouchPhase.Stationary));
        // At 10 units a second squared for about one second (60 frames of 10/60 each), speed nears
        // 10 and distance nears 10 × 1² / 2 = 5.
        Assert.InRange(Velocity.z, 9, 10);
        Assert.InRange(car.transform.position.z, 4, 6);
        Frames(1, Touch(50, 50, TouchPhase.Ended));
        Assert.Equal(0, CarMain.CarEngine);
        Assert.Same(gas.GasTexture, gas.guiTexture.texture);
    }

    [Fact]
    public void GasIgnoresOtherFingersAndStopsWhenItsFingerLiftsOffTheButton()
    {
        var gas = Button<GasButton>();
        Frames(1, Touch(500, 50, TouchPhase.Began));
        Assert.Equal(0, CarMain.CarEngine);
        // Nothing has set the texture before the button is first touched, so a touch that starts
        // elsewhere leaves it null.
        Assert.Null(gas.guiTexture.texture);
        Frames(1, Touch(50, 50, TouchPhase.Began, 1));
        // Finger 0 ends off the button while finger 1 stays on it, and the gas must stay on.
        Frames(1, Touch(50, 50, TouchPhase.Stationary, 1), Touch(500, 50, TouchPhase.Ended));
        Assert.Equal(1, CarMain.CarEngine);
        Frames(1, Touch(500, 50, TouchPhase.Ended, 1));
        Assert.Equal(0, CarMain.CarEngine);
        Assert.Same(gas.GasTexture, gas.guiTexture.texture);
    }

    [Fact]
    public void SpeedStaysWithinTheTopSpeed()
    {
        CarMain.CarEngine = 1;
        Frames(600);
        // 600 frames of 10/60 would give 100, so Clamp holds speed at exactly topSpeed. Heading 0
        // puts it all on z.
        Assert.Equal(car.topSpeed, Velocity.z);
    }

    [Fact]
    public void BrakeStopsTheMovingCar()
    {
        var brake = Button<BrakeButton>();
        car.rigidbody.velocity = new Vector3(0, 0, 10);
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.Equal(1, CarMain.BrakeHand);
        Assert.Same(brake.BrakeNot, brake.guiTexture.texture);
        // At 20/60 a frame, 10 takes 30 frames. MoveTowards lands on 0 exactly, so exact equality
        // holds. No touches are given here, and the brake stays on.
        Frames(60);
        Assert.Equal(Vector3.zero, Velocity);
        // The release is an Ended touch outside the button, and it still takes the brake off.
        Frames(1, Touch(500, 50, TouchPhase.Ended));
        Assert.Equal(0, CarMain.BrakeHand);
        Assert.Same(brake.BrakeTexture, brake.guiTexture.texture);
    }

    [Fact]
    public void ReverseBacksTheCar()
    {
        var reverse = Button<ReverseButton>();
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.Equal(-1, CarMain.ReverseGear);
        Assert.Same(reverse.ReverseTexture, reverse.guiTexture.texture);
        Frames(60);
        Assert.InRange(Velocity.z, -10, -9);
        Frames(1, Touch(500, 50, TouchPhase.Ended));
        Assert.Equal(0, CarMain.ReverseGear);
        Assert.Same(reverse.ReverseNot, reverse.guiTexture.texture);
    }

    // The wheel is 200 pixels square, its centre at (680, 120) in touch space.
    private CarSteeringWheel TurnWheel(float x)
    {
        var wheel = new GameObject("Wheel").AddComponent<CarSteeringWheel>();
        wheel.wheelTexture = new Texture2D(1, 1);
        // The finger starts 80 pixels above the centre and moves to the centre's height, a quarter
        // turn of the finger.
        Frames(1, Touch(680, 200, TouchPhase.Began));
        Frames(1, Touch(x, 120, TouchPhase.Moved));
        return wheel;
    }

    [Fact]
    public void WheelTurnedRightTurnsTheMovingCarRightAndGoesBackWhenReleased()
    {
        car.rigidbody.velocity = new Vector3(0, 0, 10);
        var wheel = TurnWheel(760);
        Assert.Equal(-50, CarSteeringWheel.wheelAngle);
        // Moving at 10 with no gas, CarControl adds 1 × 50 × 0.05 × 10 / 60 ≈ 0.42 degrees a
        // frame, about 12.5 over 30 frames. The turned heading gives a positive x velocity.
        Frames(30, Touch(760, 120, TouchPhase.Stationary));
        Assert.Equal((-50, -1), (CarControl.steerMax, CarMain.SteerLR));
        Assert.InRange(car.transform.localEulerAngles.y, 1, 90);
        Assert.True(Velocity.x > 0);
        var drawn = Assert.Single(GUI.drawn);
        // The texture is drawn turned the other way from wheelAngle: +50 for -50.
        Assert.Equal((wheel.wheelTexture, 50f), (drawn.texture, drawn.angle));
        Frames(1, Touch(760, 120, TouchPhase.Ended));
        Frames(1);
        // The Ended frame does not move the wheel yet. The next frame moves it 200/60 ≈ 3.33
        // degrees towards 0.
        Assert.Equal(-50 + 200f / 60, CarSteeringWheel.wheelAngle, 3);
        // 16 steps of 3.33 make 53.3 degrees, more than the 50 needed, so the wheel lands on 0
        // exactly.
        Frames(15);
        Assert.Equal(0, CarSteeringWheel.wheelAngle);
    }

    [Fact]
    public void WheelTurnedLeftTurnsTheCarLeftOnlyWhileItMoves()
    {
        TurnWheel(600);
        Frames(30, Touch(600, 120, TouchPhase.Stationary));
        Assert.Equal(50, CarSteeringWheel.wheelAngle);
        Assert.Equal((50, 1), (CarControl.steerMax, CarMain.SteerLR));
        // A standing car does not turn, since speed 0 zeroes CarControl's heading change.
        Assert.Equal(0, car.transform.localEulerAngles.y);
        car.rigidbody.velocity = new Vector3(0, 0, 10);
        Frames(30, Touch(600, 120, TouchPhase.Stationary));
        // With SteerLR 1 the heading falls by about 0.42 a frame, about -12.5 after 30 frames.
        Assert.InRange(car.transform.localEulerAngles.y, -90, -1);
        Assert.True(Velocity.x < 0);
    }

    [Fact]
    public void NitroFiresTheCarForwardFromTheExhaust()
    {
        var nitro = Button<NitroButton>();
        nitro.Exhaust = new GameObject("Exhaust").transform;
        nitro.Exhaust.position = new Vector3(1, 2, 3);
        nitro.MyExplosion = Inactive("Explosion");
        nitro.MyExplosion.tag = "Explosion";
        car.transform.localEulerAngles = new Vector3(0, 90, 0);
        Frames(1, Touch(50, 50, TouchPhase.Began));
        // At heading 90 the car's forward is +x, so all 28 shows on x and z stays 0 to three
        // places.
        Assert.Equal(28, Velocity.x, 3);
        Assert.Equal(0, Velocity.z, 3);
        // FindWithTag skips inactive objects, so the match is the explosion switched on or an
        // active copy, either way at the exhaust.
        Assert.Equal(nitro.Exhaust.position, GameObject.FindWithTag("Explosion").transform.position);
        Assert.Same(nitro.NitroNot, nitro.guiTexture.texture);
        Frames(1, Touch(50, 50, TouchPhase.Ended));
        Assert.Same(nitro.NitroTexture, nitro.guiTexture.texture);
    }

    [Fact]
    public void FlipRightsTheCarKeepingItsHeading()
    {
        var flip = Button<FlipButton>();
        car.transform.localEulerAngles = new Vector3(30, 90, 40);
        car.rigidbody.velocity = new Vector3(3, 4, 5);
        car.rigidbody.angularVelocity = new Vector3(1, 1, 1);
        Frames(1, Touch(50, 50, TouchPhase.Began));
        // The host moves bodies after all scripts run, so velocity zeroed here leaves the position
        // where flip put it.
        Assert.Equal((Vector3.zero, Vector3.zero), (Velocity, car.rigidbody.angularVelocity));
        Assert.Equal(new Vector3(0, 90, 0), car.transform.localEulerAngles);
        Assert.Equal(new Vector3(0, 1.6f, 0), car.transform.position);
        Assert.Same(flip.FlipNot, flip.guiTexture.texture);
        Frames(1, Touch(50, 50, TouchPhase.Ended));
        Assert.Same(flip.FlipTexture, flip.guiTexture.texture);
    }

    [Fact]
    public void SwitchViewGoesRoundTheViews()
    {
        var views = new[] { new GameObject("Chase"), Inactive("Cockpit") };
        var button = Button<SwitchViewButton>();
        button.MainCamera = new GameObject("Cameras").AddComponent<CameraControl>();
        button.MainCamera.CameraViews = views;
        button.CamFreeViewScriptCar = Inactive("FreeView");
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.Equal((false, true), (views[0].activeSelf, views[1].activeSelf));
        Assert.Same(button.SwitchViewPressed, button.guiTexture.texture);
        Frames(1, Touch(50, 50, TouchPhase.Ended));
        Assert.True(button.CamFreeViewScriptCar.activeSelf);
        Assert.Same(button.SwitchViewTexture, button.guiTexture.texture);
        // CameraControl's index goes (1 + 1) % 2 = 0, back to Chase.
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.Equal((true, false), (views[0].activeSelf, views[1].activeSelf));
    }
}
