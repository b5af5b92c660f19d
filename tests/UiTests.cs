/*
 * Checks the UI scripts: the volume slider saves to PlayerPrefs and drives AudioListener.volume, a
 * press handler turns pointer-down into OnPress, the tilting window eases toward the pointer
 * within a limited angle, and the link buttons open portal pages through the page script or a
 * native plugin.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ControlFreak2;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Volume, the press button, the tilting window and the portal links.</summary>
public class UiTests : SceneTest
{
    [Fact]
    public void VolumeIsSavedAndSetsTheListener()
    {
        var settings = new GameObject("Settings");
        var volume = settings.AddComponent<SetVolume>();
        volume.slider = settings.AddComponent<Slider>();
        Engine.Step();
        // With no saved volume, the slider starts at 0.75.
        Assert.Equal(0.75f, volume.slider.value);
        volume.SetLevel(0.3f);
        Assert.Equal((0.3f, 0.3f), (PlayerPrefs.GetFloat("MusicVolume"), AudioListener.volume));

        var reopened = new GameObject("Settings");
        var again = reopened.AddComponent<SetVolume>();
        again.slider = reopened.AddComponent<Slider>();
        Engine.Step();
        // A newly opened settings object reads back the 0.3 saved above.
        Assert.Equal(0.3f, again.slider.value);

        reopened.AddComponent<VolumeValueChange>().SetVolume(0.5f);
        Assert.Equal(0.5f, AudioListener.volume);
        var label = new GameObject("Label");
        label.AddComponent<Text>();
        // A fraction becomes a whole percentage: 0.42 shows as "42%".
        label.AddComponent<ShowSliderValue>().UpdateLabel(0.42f);
        Assert.Equal("42%", label.GetComponent<Text>().text);
    }

    [Fact]
    public void PointerDownInvokesOnPress()
    {
        var handler = new GameObject("Fire").AddComponent<PressHandler>();
        int presses = 0;
        handler.OnPress.AddListener(() => presses++);
        ((IPointerDownHandler)handler).OnPointerDown(new PointerEventData());
        Assert.Equal(1, presses);
    }

    /// <summary>
    /// For a rotation about y alone, q.y = sin(θ/2), so θ = 2·asin(q.y), converted to degrees.
    /// </summary>
    static float Yaw(Quaternion q) => 2 * MathF.Asin(q.y) * 180 / MathF.PI;

    [Fact]
    public void WindowEasesTowardThePointerUpToItsRange()
    {
        var window = new GameObject("Window").AddComponent<TiltWindow>();
        // The pointer is far past the right edge and level with the centre, so only yaw should
        // change.
        CF2Input.mousePosition = new Vector3(4000, Screen.height / 2, 0);
        Engine.Step();
        Assert.InRange(Yaw(window.transform.localRotation), 0.1f, 1f);
        Run(5f);
        // After five seconds the yaw settles at its 5° limit even though the pointer is far beyond
        // it.
        Assert.Equal(5f, Yaw(window.transform.localRotation), 0.01f);
    }

    [DllImport("libc.so.6")] static extern int dup(int fd);
    [DllImport("libc.so.6")] static extern int dup2(int fd, int to);

    /// <summary>What native code prints on standard output while the action runs.</summary>
    static string NativeOutput(Action action)
    {
        string path = Path.GetTempFileName();
        // Keeps a copy of the real standard-output descriptor so it can be restored afterward.
        int saved = dup(1);
        using (var file = File.OpenWrite(path))
        {
            // Points descriptor 1 at the temp file, because native prints bypass Console.SetOut.
            dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
            action();
            // Restores stdout before the using block closes the file, and the file is read only
            // after it has been closed.
            dup2(saved, 1);
        }
        return File.ReadAllText(path);
    }

    [Fact]
    public void LinksOpenThePortalsThroughThePage()
    {
        var one = new GameObject("Link").AddComponent<Link>();
        var two = new GameObject("Link2").AddComponent<Link2>();
        one.OpenLinkJS();
        two.OpenLinkJS();
        // The JS variants report through the page on the console, while the plugin variants print
        // from native code, so the two outputs are captured separately.
        Assert.Equal("Page runs window.open(\"https://portal-one.example/\")\n" +
                     "Page runs window.open(\"http://www.portal-two.example/games/shooting.html\")\n", Reports());
        Assert.Equal("Page opens https://portal-one.example/\nPage opens http://www.portal-two.example/games/shooting.html\n",
                     NativeOutput(() => { one.OpenLinkJSPlugin(); two.OpenLinkJSPlugin(); }));
    }
}
