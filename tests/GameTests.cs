// What the Game does, through the game's scripts as the "Game" scene joins them.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Vehicles.Car;
using Xunit;
using static MenuTests;

/// <summary>
/// Drives the Game scene's scripts from a test by calling their UI handlers and setting toggles and
/// input directly. It then checks the car inputs, lights, cameras, level index and map once frames
/// have run. The constructor clears saved preferences, resets tilt and loads Menu and then Game. So
/// every test starts from default saves, with control and car taken from that load. Each test
/// follows the same order: call a handler, call Engine.Frames, then assert. Find and Load come from
/// MenuTests through the static import.
/// </summary>
public class GameTests
{
    readonly GameControl control;
    readonly CarController car;

    public GameTests()
    {
        // Cleared first so a map, car or part saved by an earlier test does not change what this
        // scene shows.
        PlayerPrefs.DeleteAll();
        // Reset so a tilt left by TiltSteers does not carry into the next test.
        Input.acceleration = default;
        Scenes.Register();
        Load("Menu");
        Load("Game");
        control = Find<GameControl>();
        car = Find<CarController>();
    }

    [Fact]
    public void ButtonsSteerAndDriveInDriveAndReverseBrakeAndHandbrake()
    {
        control.HRigth();
        control.VDown();
        Engine.Frames(2);
        // With the Transport toggle on, VDown drives forward: full right steer, full throttle and
        // the "D" label.
        Assert.Equal((1f, 1f, "D"), (car.SteerInput, car.AccelInput, control.Transporttext.text));
        control.HUP();
        // HUP has centred the steering, and turning Transport off makes the same VDown reverse,
        // giving -1 throttle and "R".
        control.Transport.isOn = false;
        control.VDown();
        Engine.Frames(2);
        Assert.Equal((0f, -1f, "R"), (car.SteerInput, car.AccelInput, control.Transporttext.text));
        control.Brake();
        Engine.Frames(2);
        // Brake zeroes the throttle, applies full brake and shows the brake light; VUp then
        // releases both.
        Assert.Equal((0f, 1f, true), (car.AccelInput, car.BrakeInput, Find<CarScript>().BrakeLight.activeSelf));
        control.VUp();
        Engine.Frames(2);
        Assert.Equal((0f, false), (car.BrakeInput, Find<CarScript>().BrakeLight.activeSelf));
        control.HandBrake();
        Engine.Frames(2);
        // The handbrake has its own input and leaves the foot brake at zero.
        Assert.Equal((0f, 1f), (car.BrakeInput, car.HandbrakeInput));
    }

    [Fact]
    public void BrakeLightIsLitOnlyWhileTheCarBrakes()
    {
        var lamp = Find<CarScript>().BrakeLight.GetComponent<Renderer>();
        control.Brake();
        Engine.Frames(2);
        Assert.True(lamp.enabled);
        control.HandBrake();
        Engine.Frames(2);
        // The renderer is off under the handbrake, so only the foot brake lights the lamp.
        Assert.False(lamp.enabled);
    }

    [Fact]
    public void WheelTurnsWithTheDragStopsAtItsMaximumAndSpringsBack()
    {
        Find<Setting>().Controlst = "Rul";
        var wheel = control.ruls;
        Vector3 centre = wheel.transform.position;
        // The press is 100 units above the wheel centre and the drag goes to 100 right of it, a
        // quarter turn: 90 degrees and a steer input of 90/370, about 0.243.
        wheel.OnPointerDown(new PointerEventData { position = new Vector2(centre.x, centre.y + 100f) });
        wheel.OnDrag(new PointerEventData { position = new Vector2(centre.x + 100f, centre.y) });
        Engine.Frames(2);
        Assert.Equal(90f, wheel.wheelAngle, 3);
        Assert.Equal(90f / 370f, car.SteerInput, 3);
        // Wheel mode hides the first steering button.
        Assert.False(control.buton[0].activeSelf);
        // Dragging on to below the centre (180) and then left of it (270) passes the limit, so the
        // angle is held at maximumSteeringAngle.
        wheel.OnDrag(new PointerEventData { position = new Vector2(centre.x, centre.y - 100f) });
        wheel.OnDrag(new PointerEventData { position = new Vector2(centre.x - 100f, centre.y) });
        Assert.Equal(wheel.maximumSteeringAngle, wheel.wheelAngle);
        wheel.OnPointerUp(new PointerEventData());
        Engine.Frame();
        // One frame after release the wheel is part of the way back, strictly between the ends;
        // after 20 more frames it is centred.
        Assert.InRange(wheel.wheelAngle, 1f, wheel.maximumSteeringAngle - 1f);
        Engine.Frames(20);
        Assert.Equal(0f, wheel.wheelAngle);
    }

    [Fact]
    public void TiltSteers()
    {
        Find<Setting>().Controlst = "Tilt";
        Input.acceleration = new Vector3(-0.25f, 0f, 0f);
        Engine.Frames(2);
        // In Tilt mode the x tilt is passed through unchanged as the steer input.
        Assert.Equal(-0.25f, car.SteerInput);
    }

    [Fact]
    public void HazardLightBlinksOnlyWhileItsToggleIsOnAndHeadlightsFollowTheirToggle()
    {
        var main = Find<GameMainScript>();
        var hazard = Find<CarScript>().DLight;
        // Samples the hazard light once per frame of 0.25 over eight frames, building a string
        // such as "00110011".
        string Blink()
        {
            var seen = "";
            for (int i = 0; i < 8; i++)
            {
                Engine.Frame(0.25f);
                seen += hazard.activeSelf ? "1" : "0";
            }
            return seen;
        }
        Assert.Equal("00000000", Blink());
        main.DangerLight.isOn = true;
        // After four warm-up frames the sample must be a substring of the repeating 0011 pattern,
        // so any phase passes, but the light must switch every two samples.
        Engine.Frames(4, 0.25f);
        Assert.Contains(Blink(), "0011001100110011");
        main.Light.isOn = true;
        Engine.Frame();
        Assert.True(Find<CarScript>().Light.activeSelf);
        main.Light.isOn = false;
        Engine.Frame();
        Assert.False(Find<CarScript>().Light.activeSelf);
    }

    [Fact]
    public void CamerasCycleAndWrapAfterTheLast()
    {
        var main = Find<GameMainScript>();
        var cameras = Find<CameraSelected>();
        // Two presses from the first camera reach Camera3, and a third wraps back to Camera1.
        main.Cam();
        main.Cam();
        Engine.Frame();
        Assert.Equal("Camera3", Scenes.Shown(cameras.Cameras));
        main.Cam();
        Engine.Frame();
        Assert.Equal("Camera1", Scenes.Shown(cameras.Cameras));
    }

    [Fact]
    public void RestartReloadsTheCurrentLevelAndMenuLoadsTheMenu()
    {
        var main = Find<GameMainScript>();
        main.Restart();
        // Index 1 is expected for Game and 0 for Menu; a different GameControl shows that the
        // scene was really reloaded.
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotSame(control, Find<GameControl>());
        Find<GameMainScript>().Menu();
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Find<MenuCamera>());
    }

    [Fact]
    public void MapShowsTheSavedMap()
    {
        // With no saved Map the City map shows; saving 1 and reloading Game shows Desert.
        Assert.Equal("City", Scenes.Shown(Find<Map>().Maps));
        PlayerPrefs.SetInt("Map", 1);
        Load("Game");
        Assert.Equal("Desert", Scenes.Shown(Find<Map>().Maps));
    }
}
