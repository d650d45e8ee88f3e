// What the Menu does, through the game's scripts as the "Menu" scene joins them.
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the Menu scene, mostly its garage, and checks what is shown and saved. The assembly
/// attribute runs tests one at a time, which they need because all of them share the loaded scene,
/// PlayerPrefs and input.
/// </summary>
public class MenuTests
{
    public MenuTests()
    {
        // No level is loaded here; each test loads Menu or Game itself after the saves are
        // cleared.
        PlayerPrefs.DeleteAll();
        Scenes.Register();
    }

    /// <summary>
    /// Returns the first loaded active object of that type, or null; GameTests uses it through its
    /// static import.
    /// </summary>
    internal static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    /// <summary>
    /// Every scene check in both test classes comes after the two Engine.Frames calls made here.
    /// </summary>
    internal static void Load(string level)
    {
        Application.LoadLevel(level);
        Engine.Frames(2);
    }

    /// <summary>
    /// Menu is reloaded before the garage opens, so unsaved choices are dropped and only what Ok
    /// stored comes back; the body kit test relies on this.
    /// </summary>
    static void OpenGarage()
    {
        Load("Menu");
        Scenes.Garage.SetActive(true);
        Engine.Frames(2);
    }

    [Fact]
    public void CarChoiceClampsAtBothEndsShowsOnlyTheChosenCarAndReachesTheGame()
    {
        Load("Menu");
        var cars = Find<CarSelected>();
        // Back at index 0 stays at 0, and two Nexts stop at 1, the last car here.
        cars.Back();
        Assert.Equal(0, cars.num);
        cars.Next();
        cars.Next();
        Engine.Frame();
        Assert.Equal(1, cars.num);
        Assert.Equal("Coupe", Scenes.Shown(cars.Car));
        // The choice carries into Game, both in the model shown and in CarScript.ID.
        Load("Game");
        Assert.Equal("Coupe", Scenes.Shown(Find<CarSelected>().Car));
        Assert.Equal("Coupe", Find<CarScript>().ID);
    }

    [Fact]
    public void BodyKitClampsShowsOneKitAndOnlyOkSavesItForThatCar()
    {
        OpenGarage();
        var ui = Find<BodyUI>();
        // The index is clamped at both ends: three Nexts stop at 2, labelled "Body 2" and showing
        // Body2.
        ui.Back();
        Assert.Equal(0, ui.num);
        ui.Next();
        ui.Next();
        ui.Next();
        Engine.Frames(2);
        Assert.Equal("Body 2", ui.txt.text);
        Assert.Equal("Body2", Scenes.Shown(Find<Body>().Bodys));
        // Reopening without Ok shows Factory again; Next and then Ok store Body 1.
        OpenGarage();
        Assert.Equal("Factory", Find<BodyUI>().txt.text);
        Find<BodyUI>().Next();
        Find<BodyUI>().Ok();
        OpenGarage();
        Assert.Equal("Body 1", Find<BodyUI>().txt.text);
        Assert.Equal("Body1", Scenes.Shown(Find<Body>().Bodys));
        // Switching the saved car to 1 shows Factory, so the kit is saved per car.
        PlayerPrefs.SetInt("Carselected", 1);
        OpenGarage();
        Assert.Equal("Factory", Find<BodyUI>().txt.text);
    }

    [Fact]
    public void ArrowsHideWhenTheCarHasNoBodyKitsOrGrilles()
    {
        Load("Menu");
        // The arrays are emptied before the garage opens, so each UI must hide both of its arrow
        // buttons.
        Find<Body>().Bodys = new GameObject[0];
        Find<Grills>().Grillss = new GameObject[0];
        Scenes.Garage.SetActive(true);
        Engine.Frames(2);
        Assert.False(Find<BodyUI>().Nexts.gameObject.activeSelf || Find<BodyUI>().Backs.gameObject.activeSelf);
        Assert.False(Find<GrillsUI>().Nexts.gameObject.activeSelf || Find<GrillsUI>().Backs.gameObject.activeSelf);
    }

    [Fact]
    public void BumperRearSetIsChosenOnlyThroughBacksAndBothSetsAndColoursAreSaved()
    {
        OpenGarage();
        var ui = Find<BumperUI>();
        var bumper = Find<Bumper>();
        // While Front is on, Next changes only the front set: FrontBumper1 and RearBumper0.
        ui.Next();
        Engine.Frames(2);
        Assert.Equal(("FrontBumper1", "RearBumper0"), (Scenes.Shown(bumper.Bumpers), Scenes.Shown(bumper.BumpersBack)));
        // The rear is chosen by turning Backs on and calling Backss; the next Next and the next
        // palette colour then go to the rear only.
        ui.Front.isOn = false;
        ui.Backs.isOn = true;
        ui.Backss();
        Engine.Frame();
        ui.Next();
        ui.ColorClick();
        ui.colors.Q3();
        Engine.Frames(2);
        // The label becomes "Custom 1", and the palette stays open after a colour is picked.
        Assert.Equal(("FrontBumper1", "RearBumper1", "Custom 1"), (Scenes.Shown(bumper.Bumpers), Scenes.Shown(bumper.BumpersBack), ui.txt.text));
        Assert.True(ui.colors.gameObject.activeSelf);
        ui.Ok();
        // After Ok and a reload both indices are 1, the rear is red from Q3 and the front keeps
        // its default white.
        Load("Menu");
        bumper = Find<Bumper>();
        Assert.Equal((1, 1, new Color(1f, 0f, 0f)), (bumper.num, bumper.numback, bumper.ColorBack.color));
        Assert.Equal(new Color(1f, 1f, 1f), bumper.Color.color);
    }

    [Fact]
    public void GrilleChoiceAndColourAreSavedByOk()
    {
        OpenGarage();
        var ui = Find<GrillsUI>();
        ui.Next();
        ui.ColorClick();
        // Q5 paints blue; after Ok the Game scene shows Grille1 in that colour.
        ui.colors.Q5();
        Engine.Frames(2);
        ui.Ok();
        Load("Game");
        var grills = Find<Grills>();
        Assert.Equal(("Grille1", new Color(0f, 0f, 1f)), (Scenes.Shown(grills.Grillss), grills.Color.color));
    }

    [Fact]
    public void HoodChoiceAndColourAreSavedByOk()
    {
        // Loading Game twice with no saves must keep the hood at its default white.
        Load("Game");
        Load("Game");
        Assert.Equal(new Color(1f, 1f, 1f), Find<Hood>().Color.color);
        OpenGarage();
        var ui = Find<HoodUI>();
        ui.Next();
        ui.ColorClick();
        // Q13 gives orange, (1, 0.5, 0), which is kept with Hood1 and the "Custom 1" label after
        // reopening.
        ui.colors.Q13();
        Engine.Frames(2);
        ui.Ok();
        OpenGarage();
        var hood = Find<Hood>();
        Assert.Equal(("Custom 1", "Hood1", new Color(1f, 0.5f, 0f)), (Find<HoodUI>().txt.text, Scenes.Shown(hood.Hoods), hood.Color.color));
    }

    [Fact]
    public void EachPaletteButtonPaintsItsOwnColourOnTheChosenPart()
    {
        OpenGarage();
        var ui = Find<GrillsUI>();
        ui.ColorClick();
        // Select is lazy, so each palette call and its check run only when Distinct().Count()
        // enumerates them, from 1 to 16. Each Qi must paint exactly its field ci, and all 16
        // colours must differ.
        var painted = Enumerable.Range(1, 16).Select(i =>
        {
            typeof(ColorS).GetMethod("Q" + i).Invoke(ui.colors, null);
            Assert.Equal(typeof(ColorS).GetField("c" + i).GetValue(ui.colors), Find<Grills>().Color.color);
            return Find<Grills>().Color.color;
        });
        Assert.Equal(16, painted.Distinct().Count());
    }

    [Fact]
    public void PlateIsCutToItsFormatClearsTheOtherAndOnlyTheFilledPlateShows()
    {
        OpenGarage();
        var number = Find<Number>();
        // The AZ format keeps nine characters, so "10AB123456789" becomes "10AB12345".
        number.AZ.isOn = true;
        Engine.Frame();
        number.texts.text = "10AB123456789";
        Engine.Frames(2);
        Assert.Equal("10AB12345", Find<CarScript>().NumberAZ);
        number.AZ.isOn = false;
        // Switching to RU cuts the text to six characters and clears the AZ number.
        number.RU.isOn = true;
        Engine.Frame();
        number.texts.text = "A123BC77";
        Engine.Frames(2);
        Assert.Equal(("", "A123BC"), (Find<CarScript>().NumberAZ, Find<CarScript>().NumberRU));
        Load("Game");
        // In Game only the filled RU plate is shown, with its text.
        var plates = Find<OnNumber>();
        Assert.Equal((false, true, "A123BC"), (plates.Az.activeSelf, plates.Ru.activeSelf, plates.RuText.text));
    }

    [Fact]
    public void CarLookIsRestoredPerCarId()
    {
        Load("Menu");
        var car = Find<CarScript>();
        // The colour and plate set on the first car survive a Menu reload, while the next car
        // starts white with no plate, so looks are kept per car ID.
        car.BodyColor.color = new Color(0f, 1f, 0f);
        car.NumberAZ = "10AB123";
        Engine.Frame();
        Load("Menu");
        Assert.Equal((new Color(0f, 1f, 0f), "10AB123"), (Find<CarScript>().BodyColor.color, Find<CarScript>().NumberAZ));
        Find<CarSelected>().Next();
        Engine.Frames(2);
        Assert.Equal((new Color(1f, 1f, 1f), ""), (Find<CarScript>().BodyColor.color, Find<CarScript>().NumberAZ));
    }

    [Fact]
    public void MusicOrSoundFollowsItsSavedFlag()
    {
        Load("Menu");
        var audio = Find<AudioSource>();
        // With no saved Music flag the source is off; saving it as true turns it on after a frame.
        Assert.False(audio.enabled);
        PlayerPrefsX.SetBool("Music", true);
        Engine.Frame();
        Assert.True(audio.enabled);
        // Setting the component's Sound field turns the same source off even though Music is still
        // saved as true.
        audio.GetComponent<MusicOrSound>().Sound = true;
        Engine.Frame();
        Assert.False(audio.enabled);
    }

    [Fact]
    public void MenuCameraEasesTowardItsTargetAndSSSwitchesIt()
    {
        Load("Menu");
        var camera = Find<MenuCamera>();
        // After 60 frames the camera is only near its target, hence the ranges: about z -6, then
        // after SS("Pos2") about x 10, facing 90 degrees.
        Engine.Frames(60);
        Assert.InRange(camera.transform.position.z, -6.1f, -5.9f);
        camera.SS("Pos2");
        Engine.Frames(60);
        Assert.InRange(camera.transform.position.x, 9.9f, 10.1f);
        Assert.InRange(camera.transform.eulerAngles.y, 89f, 91f);
    }
}
