/*
 * Checks how saved progress in PlayerPrefs moves between scenes: level-complete buttons raise the
 * saved level and load the next scene, level-select buttons unlock up to the saved level, and
 * level exits fade out, store "Level" and load a scene. Each test seeds PlayerPrefs, builds the
 * scene objects, and steps the engine once so the scripts read their saved values. It then calls a
 * button or exit method and steps again so the requested scene becomes active. Saved numbers are
 * only raised, never lowered, and holding P on the first frame wipes saved data.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Saved progress: level-complete buttons, level-select buttons and level exits.</summary>
public class ProgressTests : SceneTest
{
    /// <summary>
    /// Puts a Button on the same object as the script so the script can find its own Button, and
    /// returns the script.
    /// </summary>
    static T SelectButton<T>() where T : Component, new()
    {
        var go = new GameObject(typeof(T).Name);
        go.AddComponent<Button>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Starts the lock image in a chosen state so a test can tell whether the script switched it.
    /// </summary>
    static Image LockImage(bool enabled)
    {
        var image = new GameObject("Lock").AddComponent<Image>();
        image.enabled = enabled;
        return image;
    }

    /// <summary>
    /// The tagged Player body sits at the origin, overlapping any exit built there, and the Fader's
    /// triggers show up in Reports().
    /// </summary>
    static Animator PlayerAndFader()
    {
        Body("Player", "Player");
        return new GameObject("Fader").AddComponent<Animator>();
    }

    [Fact]
    public void LevelCompleteButtonsRaiseTheSavedLevelAndLoad()
    {
        PlayerPrefs.SetInt("LevelNew", 3);
        PlayerPrefs.SetInt("LevelNew2", 22);
        var ui = new GameObject("Buttons");
        var one = ui.AddComponent<ButtonSettings1>();
        var two = ui.AddComponent<ButtonSettings2>();
        (one.releasedLevel1, one.nextLevel1, two.releasedLevel2, two.nextLevel2) = (5, "level5", 23, "level23");
        // The first frame copies the saved "LevelNew" (3) into the static releasedLevelStatic1
        // before any click.
        Engine.Step();
        Assert.Equal(3, ButtonSettings1.releasedLevelStatic1);

        // Raises "LevelNew" from 3 to 5 and asks for level5, which becomes the active scene only
        // after the next Step.
        one.ButtonNextLevel1();
        Engine.Step();
        Assert.Equal((5, "level5"), (PlayerPrefs.GetInt("LevelNew"), ActiveScene));
        two.ButtonNextLevel2();
        Engine.Step();
        Assert.Equal((23, "level23"), (PlayerPrefs.GetInt("LevelNew2"), ActiveScene));
        // The menu button loads level0 whatever the saved level is.
        one.ButtonMenu1();
        Engine.Step();
        Assert.Equal("level0", ActiveScene);
    }

    [Fact]
    public void SavedProgressIsNeverLowered()
    {
        // Both saved values start above what the button (25) and the exit (4) release.
        PlayerPrefs.SetInt("LevelNew2", 30);
        PlayerPrefs.SetInt("Level", 7);
        var buttons = new GameObject("Buttons").AddComponent<ButtonSettings2>();
        buttons.releasedLevel2 = 25;
        var exit = Body("Exit", trigger: true).AddComponent<EnterUnlockLevel>();
        (exit.releasedLevel, exit.animator) = (4, PlayerAndFader());
        // The exit fires on this frame because the player overlaps its trigger.
        Engine.Step();
        buttons.ButtonNextLevel2();
        Assert.Contains("Fader animator: FadeOut", Reports());
        // 30 > 25 and 7 > 4, so both keys keep their higher values.
        Assert.Equal((30, 7), (PlayerPrefs.GetInt("LevelNew2"), PlayerPrefs.GetInt("Level")));
    }

    [Fact]
    public void LevelSelectButtonsOpenUpToTheReleasedLevel()
    {
        PlayerPrefs.SetInt("LevelNew", 4);
        PlayerPrefs.SetInt("LevelNew2", 22);
        var saved = new GameObject("Saved");
        saved.AddComponent<ButtonSettings1>();
        saved.AddComponent<ButtonSettings2>();
        var one = SelectButton<LevelManagerUnlocked1>();
        (one.LevelNew, one.Image1) = (4, LockImage(true));
        var two = SelectButton<LevelManagerUnlocked2>();
        (two.LevelNew2, two.Image2) = (22, LockImage(true));
        var explore = new GameObject("Explore").AddComponent<LoadJackMapExplore>();
        Engine.Step();
        // Level 4 equals the saved 4, so the button is enabled and its lock image is hidden.
        Assert.Equal((true, false), (one.GetComponent<Button>().interactable, one.Image1.enabled));
        Assert.Equal((true, false), (two.GetComponent<Button>().interactable, two.Image2.enabled));
        // The key survives the first frame here, unlike the P wipe tested below.
        Assert.True(PlayerPrefs.HasKey("LevelNew"));

        one.LevelSelect1("level4");
        Engine.Step();
        Assert.Equal("level4", ActiveScene);
        two.LevelSelect2("level22");
        Engine.Step();
        Assert.Equal("level22", ActiveScene);
        // Explore loads whatever scene name it is given.
        explore.LevelSelect("JackMap");
        Engine.Step();
        Assert.Equal("JackMap", ActiveScene);
    }

    [Fact]
    public void LevelAboveTheReleasedOneStaysLocked()
    {
        PlayerPrefs.SetInt("LevelNew2", 22);
        new GameObject("Saved").AddComponent<ButtonSettings2>();
        var button = SelectButton<LevelManagerUnlocked2>();
        (button.LevelNew2, button.Image2) = (23, LockImage(false));
        Engine.Step();
        // 23 is above the saved 22, so the button stays disabled, and the lock image, which
        // started hidden, is switched on.
        Assert.Equal((false, true), (button.GetComponent<Button>().interactable, button.Image2.enabled));
    }

    [Fact]
    public void PAtStartWipesSavedData()
    {
        PlayerPrefs.SetInt("LevelNew", 4);
        PlayerPrefs.SetFloat("MusicVolume", 0.2f);
        SelectButton<LevelManagerUnlocked1>().Image1 = LockImage(true);
        // Holding P on the first frame removes more than level progress, including the saved music
        // volume.
        CF2Input.held.Add("P");
        Engine.Step();
        Assert.False(PlayerPrefs.HasKey("LevelNew") || PlayerPrefs.HasKey("MusicVolume"));
    }

    /// <summary>One frame with the exit in place: the fader gets FadeOut and "Level" holds savedLevel;
    /// then leaving, as the fade's end or the menu button would, loads the scene.</summary>
    void AssertExit(int savedLevel, System.Action leave, string scene)
    {
        // One frame is enough for the fade to start and "Level" to be written, and leave() only
        // requests the load, so a second Step is needed.
        Engine.Step();
        Assert.Contains("Fader animator: FadeOut", Reports());
        Assert.Equal(savedLevel, PlayerPrefs.GetInt("Level"));
        leave();
        Engine.Step();
        Assert.Equal(scene, ActiveScene);
    }

    [Fact]
    public void LevelExitsFadeSaveTheLevelAndLoadTheNext()
    {
        PlayerPrefs.SetInt("Level", 2);
        // Use is held so this Use-driven exit acts while the player stands in it.
        CF2Input.held.Add("Use");
        var end = Body("Exit", trigger: true).AddComponent<EndUnlockLevel>();
        (end.releasedLevel, end.nextLevel, end.animator) = (3, "level3", PlayerAndFader());
        AssertExit(3, end.OnFadeComplete, "level3");

        // With Use released, the enter-type exit still acts on contact alone.
        CF2Input.held.Clear();
        var enter = Body("Exit", trigger: true).AddComponent<EnterUnlockLevel>();
        (enter.releasedLevel, enter.animator) = (4, PlayerAndFader());
        AssertExit(4, enter.ButtonMenu, "MenuLevel");

        // A bare object with no collider still fades and saves, so this exit needs no player
        // contact.
        var auto = new GameObject("Exit").AddComponent<EndAutoUnlockLevel>();
        (auto.releasedLevel, auto.nextLevel, auto.animator) = (5, "level5", PlayerAndFader());
        AssertExit(5, auto.OnFadeComplete, "level5");

        CF2Input.held.Add("Use");
        var plain = Body("Exit", trigger: true).AddComponent<EndUnlockLevelNew>();
        (plain.nextLevel, plain.animator) = ("level6", PlayerAndFader());
        // EndUnlockLevelNew has no releasedLevel, so "Level" stays at the 5 left by the previous
        // exit.
        AssertExit(5, plain.OnFadeComplete, "level6");
    }
}
