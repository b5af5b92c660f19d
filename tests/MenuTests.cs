/*
 * Drives menu and pause scripts one frame at a time, clicking buttons by caption, and checks what
 * each GUI pass drew, the scene opened at the end of a frame, Time.timeScale, the cursor flags and
 * the console reports. Each test sets the script's fields before its first frame, because Awake
 * and Start run only once a frame steps.
 */
using ControlFreak2;
using UnityEngine;
using Xunit;

/// <summary>Menus drawn with GUI, the main menu's ad, and pause.</summary>
public class MenuTests : SceneTest
{
    static readonly string[] MainScreen = { "Button Play", "Button Controls", "Button Exit" };

    static Texture2D[] Slides(params string[] names) =>
        System.Array.ConvertAll(names, name => new Texture2D { name = name });

    [Fact]
    public void MenuPlaysALevelsSlidesThenLoadsIt()
    {
        (CFCursor.visible, CFScreen.lockCursor) = (false, true);
        // With 2 saved under "level", the level screen later offers only level1 and level2 of the
        // three levelStrings, as the check after Play expects.
        PlayerPrefs.SetInt("level", 2);
        var menu = new GameObject("Menu").AddComponent<MenuManagerCS1>();
        menu.levelStrings = new[] { "level1", "level2", "level3" };
        menu.imageClass = new[]
        {
            new MenuManagerCS1.slideShowClass { imageSlides = Slides("a") },
            new MenuManagerCS1.slideShowClass { imageSlides = Slides("b1", "b2") },
        };
        menu.loadTexture = new Texture2D { name = "loading" };

        // Exit is clicked on the first main screen, which is expected to show the cursor again,
        // unlock it and report Quit.
        Assert.Equal(MainScreen, Frame("Exit"));
        Assert.Equal((true, false), (CFCursor.visible, CFScreen.lockCursor));
        Assert.Contains("Quit", Reports());
        Frame("Play");
        // Choosing level2, the second entry, leads to the second slide show, so b1 and b2 follow
        // one per Next.
        Assert.Equal(new[] { "Button level1", "Button Return", "Button level2", "Button Return" }, Frame("level2"));
        Assert.Equal(new[] { "Texture b1", "Button Next" }, Frame("Next"));
        Assert.Equal(new[] { "Texture b2", "Button Next" }, Frame("Next"));
        // After the last slide only the loading texture is drawn, and the load asked for in that
        // frame opens level2 at the end of the same Step.
        Assert.Equal(new[] { "Texture loading" }, Frame());
        Assert.Equal("level2", ActiveScene);
    }

    [Fact]
    public void LastLevelAndLevelSelectMenusFollowTheirFlags()
    {
        var end = new GameObject("Menu").AddComponent<MenuManagerCSEND>();
        end.lastLevel = true;
        end.imageClass = new[] { new MenuManagerCSEND.slideShowClass { imageSlides = Slides("end") } };
        Assert.Equal(new[] { "Texture end", "Button Next" }, Frame("Next"));
        Frame();
        Assert.Equal("level0", ActiveScene);

        // The load just before emptied the scene, so this menu runs alone.
        var christmas = new GameObject("Menu").AddComponent<MenuManagerCS1>();
        christmas.lastLevel = true;
        christmas.imageClass = new[] { new MenuManagerCS1.slideShowClass { imageSlides = Slides("tree") } };
        Frame("Next");
        Frame();
        Assert.Equal("ChristmasSpecial", ActiveScene);

        var day = new GameObject("Menu").AddComponent<MenuManagerDay>();
        (day.levelSelect, day.levelStrings) = (true, new[] { "day1", "day2", "day3" });
        // With no level saved, the day menu is expected to show only day1 and day2 of its three
        // levels, and no Return.
        Assert.Equal(new[] { "Button day1", "Button day2" }, Frame());
    }

    [Fact]
    public void ReturnLeadsBackToTheMainScreen()
    {
        var menu = new GameObject("Menu").AddComponent<MenuManagerEndNormal>();
        menu.levelStrings = new[] { "night1", "night2" };
        Frame("Controls");
        // The Box caption is empty, so the stub records "Box " with a trailing space.
        Assert.Equal(new[] { "Button Return", "Box " }, Frame("Return"));
        Assert.Equal(MainScreen, Frame("Play"));
        Assert.Equal(new[] { "Button night1", "Button Return", "Button night2", "Button Return" }, Frame("Return"));
        Assert.Equal(MainScreen, Frame());
    }

    [Fact]
    public void PlayShowsAnAdWithSoundAndTimeRestored()
    {
        var menu = new GameObject("Menu").AddComponent<MainMenuPoison>();
        menu.MMSound = new GameObject("Menu sound");
        // A scale other than 1 before PlayGame shows that the ad path sets it back to 1.
        Time.timeScale = 0.5f;
        menu.PlayGame();
        Assert.Equal("Ad shown", Reports().Trim());
        Assert.Equal((true, 1f), (menu.MMSound.activeSelf, Time.timeScale));
        menu.QuitGame();
        Assert.Equal("Quit", Reports().Trim());
    }

    [Fact]
    public void EscapeOrTabPausesAndItsMenuResumesOrLeaves()
    {
        new GameObject("Player").AddComponent<PauseScript>();
        CFScreen.lockCursor = true;
        Assert.Empty(Frame());
        // PressKey marks the key for the next frame number, so GetKeyDown sees Escape during the
        // following Frame, not at once.
        CF2Input.PressKey(KeyCode.Escape);
        Assert.Equal(new[] { "Button Return", "Button Main Menu" }, Frame());
        Assert.Equal((0f, false), (Time.timeScale, CFScreen.lockCursor));
        Frame("Return");
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Frame());

        CF2Input.PressKey(KeyCode.Tab);
        Frame();
        Assert.Equal(0f, Time.timeScale);
        Frame("Main Menu");
        Assert.Equal((1f, "level0"), (Time.timeScale, ActiveScene));

        // PlayAnim's first frame runs with timeScale 0, so time does not advance, and the script
        // is expected to restore the scale to 1.
        Time.timeScale = 0;
        new GameObject("Intro").AddComponent<PlayAnim>();
        Engine.Step();
        Assert.Equal(1f, Time.timeScale);
    }
}
