/*
 * Checks trigger zones that switch story objects or show hint texts when the player enters or
 * presses Use. Objects are wired through reflection with Wire and Set, so one theory covers many
 * zone scripts. A one-second waitTime is set where the field exists, and Run advances time in
 * 0.1-second frames. Unity's null comparison treats destroyed zones and texts as null, and the
 * assertions depend on that.
 */
using System;
using ControlFreak2;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

/// <summary>Story zones and hint texts that act on entry or with Use.</summary>
public class ZoneTests : SceneTest
{
    [Theory]
    [InlineData(typeof(NewTriggerKey), "+ObjTrigger +ObjTrigger1 +ObjTrigger2", true, false)]
    [InlineData(typeof(NewTriggerKey1), "+ObjTrigger +ObjTrigger1", false, false)]
    [InlineData(typeof(NewTriggerKeyOBJ), "+ObjTrigger", true, false)]
    [InlineData(typeof(NewTriggerObjective3), "+ObjTrigger +ObjTrigger2", true, false)]
    [InlineData(typeof(NewTriggerPhoto), "-ObjTrigger1 +ObjTrigger2 +ObjTrigger3 +ObjTrigger4", true, true)]
    [InlineData(typeof(NewTriggerPhotoEnd), "-PhotoTrigger +EndTrigger -TextObj", true, true)]
    [InlineData(typeof(NewTriggerSoldier), "-ObjTrigger +ObjTrigger2", false, false)]
    [InlineData(typeof(NewTriggerTF), "+ObjTrigger -ObjTrigger2 +ObjTrigger3", false, false)]
    [InlineData(typeof(NewTriggerTF2), "+ObjTrigger -ObjTrigger2 +ObjTrigger3 +ObjTrigger4", false, false)]
    [InlineData(typeof(EndObjectiveTrigger), "-textObject -textObject1 +SoundObj -DoorLocked +DoorUnlocked -SwitchOff +SwitchOn", true, true)]
    public void StoryZonesSwitchTheirObjects(Type script, string switches, bool removesItself, bool waits)
    {
        var zone = Add(Body("Zone", trigger: true), script);
        Wire(zone, switches);
        // The field is set only on scripts that declare waitTime, and zones without it act at
        // once.
        script.GetField("waitTime")?.SetValue(zone, 1);
        Body("Player", "Player");
        CF2Input.held.Add("Use");
        Engine.Step();
        // For example, NewTriggerPhoto removes itself but waits, so it is still present after one
        // frame, while NewTriggerKeyOBJ, which does not wait, is already gone.
        Assert.Equal(!removesItself || waits, zone != null);
        Run(1.2f);
        AssertSwitched(zone, switches);
        // Run(1.2f) is 12 frames, past the one-second wait, so zones that remove themselves are
        // destroyed by now.
        Assert.Equal(!removesItself, zone != null);
    }

    [Fact]
    public void PlayerAndUseZonesIgnoreOthersAndNoUse()
    {
        var page = Body("Page", "Page", trigger: true).AddComponent<PageCollect>();
        page.onDie = new UnityEvent();
        var key = Body("Key", trigger: true).AddComponent<NewTriggerKey>();
        Wire(key, "+ObjTrigger +ObjTrigger1 +ObjTrigger2");
        // A "Flesh"-tagged body stands in both zones while Use is held, then moves away before the
        // player arrives with Use released.
        var enemy = Body("Enemy", "Flesh");
        CF2Input.held.Add("Use");
        Run(0.5f);
        enemy.transform.position = new Vector3(0, 0, 10);
        Body("Player", "Player");
        CF2Input.held.Clear();
        Run(0.5f);
        Assert.True(page != null && page.GetComponent<Collider>().enabled && key != null);
        // Wire left these objects off, and they stay off because neither visit met the zone's
        // conditions.
        Assert.False(key.ObjTrigger.activeSelf || key.ObjTrigger1.activeSelf || key.ObjTrigger2.activeSelf);
        Assert.Empty(Reports());
    }

    static string State(GameObject text) => text == null ? "removed" : text.activeSelf ? "shown" : "hidden";

    [Theory]
    [InlineData(typeof(NoTimeTextTrigger), "textObject", "shown", "shown")]
    [InlineData(typeof(TextTriggerNew1), "textObject", "removed", "removed")]
    [InlineData(typeof(TextTriggerNew2), "textObject", "hidden", "hidden")]
    [InlineData(typeof(TextTriggerNew3), "textObject", "removed", "removed")]
    [InlineData(typeof(ShowUseIcon), "handIconObject", "shown", "hidden")]
    public void HintTextsShowOnEntryOrUse(Type script, string field, string afterWait, string afterLeaving)
    {
        var zone = Add(Body("Zone", trigger: true), script);
        var text = new GameObject("Hint");
        Set(zone, field, text);
        script.GetField("waitTime")?.SetValue(zone, 1);
        // The player starts ten units away, so the first frame should only hide the hint.
        var player = Body("Player", "Player", z: 10);
        Engine.Step();
        Assert.Equal("hidden", State(text));

        player.transform.position = new Vector3(0, 0, 0);
        CF2Input.held.Add("Use");
        Engine.Step();
        CF2Input.held.Clear();
        Assert.Equal("shown", State(text));
        Run(0.5f);
        Assert.Equal("shown", State(text));
        Run(0.7f);
        // The second run crosses the one-second wait, so, for example, TextTriggerNew1 has removed
        // its text by now, and NoTimeTextTrigger still shows it.
        Assert.Equal(afterWait, State(text));
        player.transform.position = new Vector3(0, 0, 10);
        Engine.Step();
        // Only ShowUseIcon reacts to leaving, hiding its icon.
        Assert.Equal(afterLeaving, State(text));
    }
}
