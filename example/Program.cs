// The start: does the engine's part (loads the scenes, runs frames) and plays through both scenes
// as a player would, printing what the scripts did.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Vehicles.Car;
using Object = UnityEngine.Object;

// Register lists Menu first and Game second, so Menu becomes build index 0 and Game index 1. Each
// later LoadLevel builds that scene's objects afresh.
Scenes.Register();
// The map and sound screens are not in these files: saved here as those screens would.
PlayerPrefs.SetInt("Map", 1);
// PlayerPrefs live in a static dictionary, so these values outlast every scene load below. Sound
// is never written, and PlayerPrefsX.GetBool reads an unset key as 0, which is false.
PlayerPrefsX.SetBool("Music", true);
Console.WriteLine("Saved as the settings screens would: Map 1, Music on, Sound off");

// Loading builds the objects at once, but no Start or Update runs until Engine frames are played.
Application.LoadLevel("Menu");
Engine.Frames(2);
// FindObjectOfType returns the first match, in creation order, on an object that is active in the
// hierarchy. It gives null when no such object is active.
var cars = Object.FindObjectOfType<CarSelected>();
cars.Next();
Engine.Frames(2);
// The Music object's AudioSource is the only AudioSource either scene builds, so this prints its
// enabled flag.
Console.WriteLine($"Menu: Next car -> shown: {Scenes.Shown(cars.Car)}; music playing: {Object.FindObjectOfType<AudioSource>().enabled}");
var camera = Object.FindObjectOfType<MenuCamera>();
camera.SS("Pos2");
// At the default 0.1 s a frame, ten frames are one second of game time.
Engine.Frames(10);
Console.WriteLine($"Menu camera: SS(\"Pos2\"), 10 frames later at {camera.transform.position}, turned {camera.transform.eulerAngles}");
// Garage was built inactive. Until now its behaviours neither ran nor could be found by
// FindObjectOfType.
Scenes.Garage.SetActive(true);
Engine.Frames(2);

var bodyUI = Object.FindObjectOfType<BodyUI>();
var body = Object.FindObjectOfType<Body>();
bodyUI.Next();
Engine.Frames(2);
Console.WriteLine($"Body kit: Next -> \"{bodyUI.txt.text}\", shown: {Scenes.Shown(body.Bodys)}");
bodyUI.Next();
Engine.Frames(2);
Console.WriteLine($"Body kit: Next again (last kit) -> \"{bodyUI.txt.text}\"");
bodyUI.Ok();

var bumperUI = Object.FindObjectOfType<BumperUI>();
var bumper = Object.FindObjectOfType<Bumper>();
bumperUI.Next();
Engine.Frames(2);
Console.WriteLine($"Front bumper: Next -> \"{bumperUI.txt.text}\", shown: {Scenes.Shown(bumper.Bumpers)}");
// The stub Toggle is a plain field with no click, so the host sets both toggles itself before
// calling Backss.
bumperUI.Front.isOn = false;
bumperUI.Backs.isOn = true;
bumperUI.Backss();
Engine.Frames(2);
bumperUI.Next();
Engine.Frames(2);
Console.WriteLine($"Rear bumper: Backs, Next -> \"{bumperUI.txt.text}\", shown: {Scenes.Shown(bumper.BumpersBack)}");
bumperUI.ColorClick();
// The palette was built inactive and FindObjectOfType skips inactive objects, so this finds it
// only because it is active at this point.
var palette = Object.FindObjectOfType<ColorS>();
palette.Q3();
Console.WriteLine($"Rear bumper: ColorClick opens the palette ({palette.gameObject.activeSelf}), Q3 paints it {bumper.ColorBack.color}");
bumperUI.Ok();

var grillsUI = Object.FindObjectOfType<GrillsUI>();
grillsUI.Next();
grillsUI.ColorClick();
palette.Q5();
Engine.Frames(2);
var grills = Object.FindObjectOfType<Grills>();
Console.WriteLine($"Grille: Next -> \"{grillsUI.txt.text}\", shown: {Scenes.Shown(grills.Grillss)}; Q5 paints it {grills.Color.color}");
grillsUI.Ok();

var hoodUI = Object.FindObjectOfType<HoodUI>();
hoodUI.Next();
hoodUI.ColorClick();
palette.Q13();
Engine.Frames(2);
var hood = Object.FindObjectOfType<Hood>();
Console.WriteLine($"Hood: Next -> \"{hoodUI.txt.text}\", shown: {Scenes.Shown(hood.Hoods)}; Q13 paints it {hood.Color.color}");
hoodUI.Ok();

var number = Object.FindObjectOfType<Number>();
number.AZ.isOn = true;
Engine.Frames(2);
// The assignment goes through InputField.text, which cuts the string to characterLimit when that
// is above 0. Reading it back shows what was kept.
number.texts.text = "10AB123456789";
Engine.Frames(2);
Console.WriteLine($"Plate: AZ, typed 10AB123456789 -> field \"{number.texts.text}\", car's AZ plate \"{Object.FindObjectOfType<CarScript>().NumberAZ}\"");

// Loading clears every Menu object and pending coroutine. Whatever the Game scene shows of the
// choices above must come from state kept outside the scene objects, such as PlayerPrefs or
// statics.
Application.LoadLevel("Game");
Engine.Frames(2);
var car = Object.FindObjectOfType<CarScript>();
Console.WriteLine($"Game: car {car.ID}; body {Scenes.Shown(Object.FindObjectOfType<Body>().Bodys)}; bumpers {Scenes.Shown(car.Bumper.Bumpers)}, {Scenes.Shown(car.Bumper.BumpersBack)}; " +
    $"grille {Scenes.Shown(Object.FindObjectOfType<Grills>().Grillss)}; hood {Scenes.Shown(car.Hood.Hoods)}, {car.Hood.Color.color}");
var plates = Object.FindObjectOfType<OnNumber>();
Console.WriteLine($"Game: AZ plate shown {plates.Az.activeSelf} \"{plates.AzText.text}\", RU plate shown {plates.Ru.activeSelf}; " +
    $"map {Scenes.Shown(Object.FindObjectOfType<Map>().Maps)}; sound on: {Object.FindObjectOfType<AudioSource>().enabled}");

var control = Object.FindObjectOfType<GameControl>();
var controller = Object.FindObjectOfType<CarController>();
// Plays two frames so that CarUserControl.Update passes the current controls to
// CarController.Move, whose stub keeps them. Steer is H + hh clamped to -1..1, accel is 1 for V 1
// and -1 for V -1, brake is 1 for V 3, and handbrake is 1 for V 2.
void Drive(string what)
{
    Engine.Frames(2);
    Console.WriteLine($"Drive: {what} -> steer {controller.SteerInput:F2}, accel {controller.AccelInput}, brake {controller.BrakeInput}, " +
        $"handbrake {controller.HandbrakeInput}, gear {control.Transporttext.text}, brake light {car.BrakeLight.activeSelf}, lamp lit {car.BrakeLight.GetComponent<Renderer>().enabled}");
}
control.HRigth();
control.VDown();
Drive("right button and gas in Drive");
control.HUP();
control.Transport.isOn = false;
control.VDown();
Drive("gear toggle off, gas");
control.Brake();
Drive("Brake");
control.VUp();
control.HandBrake();
Drive("VUp, HandBrake");
control.VUp();
Drive("VUp");

Object.FindObjectOfType<Setting>().Controlst = "Rul";
Engine.Frames(2);
var wheel = control.ruls;
Vector3 centre = wheel.transform.position;
// The wheel's centre is (200, 150), so a press 100 units straight above it has PointerAngle 0.
// Dragging to 100 units right gives 90, and OnDrag sweeps (90 - 0 + 540) % 360 - 180 = 90 degrees.
wheel.OnPointerDown(new PointerEventData { position = new Vector2(centre.x, centre.y + 100f) });
wheel.OnDrag(new PointerEventData { position = new Vector2(centre.x + 100f, centre.y) });
Drive($"wheel dragged a quarter turn ({wheel.wheelAngle} degrees)");
// Once released, the wheel turns back 200 degrees a second, which is 20 a frame, so five frames
// take 90 through 70, 50, 30 and 10 to 0.
wheel.OnPointerUp(new PointerEventData());
Engine.Frames(5);
Drive($"wheel released, after 0.5 s its angle is {wheel.wheelAngle}");

Object.FindObjectOfType<Setting>().Controlst = "Tilt";
// The stub keeps Input.acceleration at whatever the host sets until it is set again.
Input.acceleration = new Vector3(-0.3f, 0f, 0f);
Drive("tilted left");

var main = Object.FindObjectOfType<GameMainScript>();
main.DangerLight.isOn = true;
Engine.Frames(2);
var blink = "";
for (int i = 0; i < 8; i++)
{
    // Each call moves the clock a quarter second, so the eight samples cover two seconds of game
    // time.
    Engine.Frame(0.25f);
    blink += car.DLight.activeSelf ? "on " : "off ";
}
Console.WriteLine($"Hazard lights on, every 0.25 s: {blink}");
main.Light.isOn = true;
Engine.Frames(2);
Console.WriteLine($"Headlights toggle on -> head light shown {car.Light.activeSelf}");

var cameras = Object.FindObjectOfType<CameraSelected>();
for (int i = 0; i < 3; i++)
{
    main.Cam();
    Engine.Frames(2);
    Console.WriteLine($"Cam -> shown: {Scenes.Shown(cameras.Cameras)}");
}

main.Restart();
Engine.Frames(2);
// loadedLevel is the build index, so 1 means Game.
Console.WriteLine($"Restart -> level {Application.loadedLevel}, car {Object.FindObjectOfType<CarScript>().ID}");
// Restart loaded a new scene, so the earlier GameMainScript is gone and the current one must be
// looked up.
Object.FindObjectOfType<GameMainScript>().Menu();
Engine.Frames(2);
// The Menu build made a new Garage, inactive like the first, so it is shown again before its
// panels are looked up.
Scenes.Garage.SetActive(true);
Engine.Frames(2);
Console.WriteLine($"Menu -> level {Application.loadedLevel}; car {Object.FindObjectOfType<CarScript>().ID}, body kit \"{Object.FindObjectOfType<BodyUI>().txt.text}\", " +
    $"bumper \"{Object.FindObjectOfType<BumperUI>().txt.text}\", grille \"{Object.FindObjectOfType<GrillsUI>().txt.text}\", hood \"{Object.FindObjectOfType<HoodUI>().txt.text}\", " +
    $"plate \"{Object.FindObjectOfType<Number>().texts.text}\"");
