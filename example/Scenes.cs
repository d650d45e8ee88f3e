// The "Menu" and "Game" scenes as their Unity scene files would hold them: the objects, their
// components and Inspector values, with blank placeholder objects for the art. Shared by the
// example and the tests.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public static class Scenes
{
    /// <summary>The Menu's tuning panel (kits, paint, plate): hidden until a car is chosen.</summary>
    public static GameObject Garage;

    /// <summary>
    /// Both levels run the same Build, so both scenes hold the same two cars and palette. Only the
    /// flag decides between the Game objects and the Menu's garage and camera.
    /// </summary>
    public static void Register()
    {
        Engine.SetLevels(("Menu", () => Build(false)), ("Game", () => Build(true)));
    }

    /// <summary>The names of the objects shown, for printing and checks.</summary>
    public static string Shown(GameObject[] objects)
    {
        // Uses activeInHierarchy, so a part under a hidden car is left out. Names keep array
        // order, and an array with nothing shown gives an empty string.
        return string.Join(", ", objects.Where(o => o.activeInHierarchy).Select(o => o.name));
    }

    static void Build(bool game)
    {
        // CarSelected comes first, so that it shows the chosen car before the others start.
        var selected = Add<CarSelected>("CarSelected", null);
        selected.Car = new[] { Car("Sedan", 3, game), Car("Coupe", 2, game) };
        var palette = Add<ColorS>("Palette", null);
        // Sixteen RGB triples with alpha left at 1. Entry i goes to field c(i + 1), so the third
        // entry, (1, 0, 0), becomes c3.
        var colours = new[] { (1f, 1f, 1f), (0f, 0f, 0f), (1f, 0f, 0f), (0f, 1f, 0f), (0f, 0f, 1f), (1f, 1f, 0f), (0f, 1f, 1f), (1f, 0f, 1f),
            (0.5f, 0.5f, 0.5f), (0.5f, 0f, 0f), (0f, 0.5f, 0f), (0f, 0f, 0.5f), (1f, 0.5f, 0f), (0.5f, 0f, 1f), (0.5f, 0.25f, 0f), (1f, 0.75f, 0.8f) };
        for (int i = 0; i < 16; i++)
        {
            // Fields are set by name through reflection. If ColorS had no public field of a name,
            // GetField would return null and the build would throw.
            typeof(ColorS).GetField("c" + (i + 1)).SetValue(palette, new Color(colours[i].Item1, colours[i].Item2, colours[i].Item3));
        }
        // Hidden from the start, so FindObjectOfType cannot reach the palette until something
        // activates it.
        palette.gameObject.SetActive(false);
        var music = Add<MusicOrSound>("Music", null);
        music.gameObject.AddComponent<AudioSource>();
        // Every field set during Build is in place before the first frame, so each script's Start
        // already sees it.
        if (game)
        {
            BuildGame();
            music.Sound = true;
            return;
        }
        music.Music = true;
        // Reassigned on every Menu build, so after a reload it points at the new panel. The Game
        // build returns before this line and leaves it untouched.
        Garage = new GameObject("Garage");
        var body = Add<BodyUI>("BodyUI", Garage);
        body.txt = Add<Text>("BodyLabel", Garage);
        body.Nexts = Add<Button>("BodyNext", Garage);
        body.Backs = Add<Button>("BodyBack", Garage);
        var bumper = Add<BumperUI>("BumperUI", Garage);
        bumper.colors = palette;
        bumper.txt = Add<Text>("BumperLabel", Garage);
        bumper.Front = Add<Toggle>("Front", Garage);
        bumper.Front.isOn = true;
        bumper.Backs = Add<Toggle>("Backs", Garage);
        var grills = Add<GrillsUI>("GrillsUI", Garage);
        grills.colors = palette;
        grills.txt = Add<Text>("GrillsLabel", Garage);
        grills.Nexts = Add<Button>("GrillsNext", Garage);
        grills.Backs = Add<Button>("GrillsBack", Garage);
        var hood = Add<HoodUI>("HoodUI", Garage);
        hood.colors = palette;
        hood.txt = Add<Text>("HoodLabel", Garage);
        var number = Add<Number>("Number", Garage);
        number.AZ = Add<Toggle>("AZ", Garage);
        number.RU = Add<Toggle>("RU", Garage);
        number.texts = Add<InputField>("Plate", Garage);
        // Deactivated only after its children are built. The children stay active themselves but
        // are inactive in the hierarchy, so none of them runs or can be found.
        Garage.SetActive(false);
        var camera = Add<MenuCamera>("MenuCamera", null);
        // The value names the tag of one of the two points below. FindGameObjectWithTag finds a
        // point by that tag: Pos1 sits at the origin unturned, and Pos2 at (10, 0, 0) turned 90
        // degrees about Y.
        camera.posiion = "Pos1";
        camera._followOffset = new Vector3(0f, 2f, -6f);
        new GameObject("Pos1").tag = "Pos1";
        var side = new GameObject("Pos2") { tag = "Pos2" }.transform;
        side.position = new Vector3(10f, 0f, 0f);
        side.eulerAngles = new Vector3(0f, 90f, 0f);
    }

    static void BuildGame()
    {
        var main = Add<GameMainScript>("GameMainScript", null);
        main.DangerLight = Add<Toggle>("DangerLight", null);
        main.Light = Add<Toggle>("Light", null);
        // The game starts in button steering; Program switches the mode later.
        Add<Setting>("Setting", null).Controlst = "Button";
        var control = Add<GameControl>("GameControl", null);
        control.Transport = Add<Toggle>("Transport", null);
        control.Transport.isOn = true;
        control.Transporttext = Add<Text>("TransportText", null);
        control.ruls = Add<Rul>("Wheel", null);
        // UI_Element is a Graphic on the wheel's own object, so Rul measures pointer angles around
        // the wheel's position, (200, 150).
        control.ruls.UI_Element = control.ruls.gameObject.AddComponent<Graphic>();
        control.ruls.transform.position = new Vector3(200f, 150f, 0f);
        control.buton = new[] { new GameObject("Left"), new GameObject("Right") };
        Add<CameraSelected>("Cameras", null).Cameras = new[] { new GameObject("Camera1"), new GameObject("Camera2"), new GameObject("Camera3") };
        Add<Map>("Maps", null).Maps = new[] { new GameObject("City"), new GameObject("Desert") };
    }

    /// <summary>
    /// Builds one car with kits variants of each body kit, bumper, grille and hood. In the Game
    /// scene it also gets driving, brake-light and plate components.
    /// </summary>
    static GameObject Car(string id, int kits, bool game)
    {
        var car = new GameObject(id);
        var script = car.AddComponent<CarScript>();
        script.ID = id;
        script.NumberAZ = "";
        script.NumberRU = "";
        // Every part gets its own Material, so painting one part leaves the others white.
        script.BodyColor = new Material { color = new Color(1f, 1f, 1f) };
        script.DLight = Child("HazardLight", car);
        // The hazard and brake lights start hidden, while the headlight object starts shown.
        script.DLight.SetActive(false);
        script.BrakeLight = Child("BrakeLight", car);
        script.BrakeLight.SetActive(false);
        script.Light = Child("HeadLight", car);
        var body = car.AddComponent<Body>();
        body.cars = script;
        body.Bodys = Variants("Body", kits, car);
        script.Bumper = car.AddComponent<Bumper>();
        script.Bumper.cars = script;
        script.Bumper.Color = new Material { color = new Color(1f, 1f, 1f) };
        script.Bumper.Bumpers = Variants("FrontBumper", kits, car);
        script.Bumper.ColorBack = new Material { color = new Color(1f, 1f, 1f) };
        script.Bumper.BumpersBack = Variants("RearBumper", kits, car);
        var grills = car.AddComponent<Grills>();
        grills.cars = script;
        grills.Color = new Material { color = new Color(1f, 1f, 1f) };
        grills.Grillss = Variants("Grille", kits, car);
        script.Hood = car.AddComponent<Hood>();
        script.Hood.cars = script;
        script.Hood.Color = new Material { color = new Color(1f, 1f, 1f) };
        script.Hood.Hoods = Variants("Hood", kits, car);
        if (game)
        {
            var controller = car.AddComponent<CarController>();
            car.AddComponent<CarUserControl>();
            // The Renderer gives the brake light the enabled flag that Program prints as lamp lit.
            script.BrakeLight.AddComponent<Renderer>();
            script.BrakeLight.AddComponent<BrakeLight>().car = controller;
            var plates = car.AddComponent<OnNumber>();
            plates.car = script;
            plates.Az = Child("PlateAZ", car);
            plates.AzText = plates.Az.AddComponent<TextMesh>();
            plates.Ru = Child("PlateRU", car);
            plates.RuText = plates.Ru.AddComponent<TextMesh>();
        }
        return car;
    }

    static GameObject[] Variants(string name, int count, GameObject car)
    {
        // Names run from 0, so three kits give Body0, Body1 and Body2.
        return Enumerable.Range(0, count).Select(i => Child(name + i, car)).ToArray();
    }

    static GameObject Child(string name, GameObject parent)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        // A null parent makes a root object; otherwise the new object is a child of parent.
        var go = parent == null ? new GameObject(name) : Child(name, parent);
        return go.AddComponent<T>();
    }
}
