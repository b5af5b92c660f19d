/*
 * Checks pickup and objective scripts against the stub's raycasts, triggers and timed frames. The
 * theory puts six objective scripts through the same steps: an item of the script's tag straight
 * ahead, the hand icon drawn, Use held for one frame, the collected label shown for a set time,
 * then the named objects switched. Other tests cover items out of reach, a looked-at objective,
 * collecting in trigger zones into a page counter, and a wave that opens the way once no
 * Flesh-tagged object is left.
 */
using System;
using ControlFreak2;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

/// <summary>Collecting by looking and Use, collecting in zones, and clearing a wave.</summary>
public class PickupTests : SceneTest
{
    /// <summary>
    /// Each row gives the script, the tag it collects, the noun in its label, how many seconds that
    /// label stays, and the objects it switches, each with a sign that Wire and AssertSwitched
    /// read.
    /// </summary>
    [Theory]
    [InlineData(typeof(Objective1Script), "Pill", "Pills", 2, "-ObjTrigger1 +ObjTrigger2 +ObjTrigger3")]
    [InlineData(typeof(Objective2Script), "Object", "Objects", 2, "+ObjTrigger +Obj1Trigger +Obj1aTrigger -Obj2Trigger -Obj3Trigger")]
    [InlineData(typeof(Objective3Script), "Page", "Pages", 2, "+ObjTrigger -Obj2Trigger -Obj3Trigger")]
    [InlineData(typeof(Objective4Script), "Crowbar", "Crowbar", 3, "+ObjTrigger +Obj2Trigger -Obj3Trigger")]
    [InlineData(typeof(Objective5Script), "Page", "Pages", 3, "+ObjTrigger +Obj2Trigger -Obj3Trigger -Obj4Trigger")]
    [InlineData(typeof(ObjectiveCS), "Present", "Christmas Presents", 3, "+ObjTrigger +Obj2Trigger +Obj3Trigger -Obj4Trigger")]
    public void LookingAtAnItemAndUsingItCollectsIt(Type script, string tag, string noun, float seconds, string switches)
    {
        var player = Add(new GameObject("Player"), script);
        Set(player, "textureIcon", new Texture2D { name = "hand" });
        Set(player, "pickupSound", new AudioClip { name = "pickup" });
        Wire(player, switches);
        // At z 3 the item lies on the player's forward ray, since a new transform sits at the
        // origin with identity rotation, whose forward is (0, 0, 1).
        var item = Body("Item", tag, z: 3);
        Engine.Step();
        Assert.Contains("Texture hand", GUI.drawn);

        CF2Input.held.Add("Use");
        Engine.Step();
        CF2Input.held.Clear();
        Assert.Contains("Sound pickup", Reports());
        // Destroy takes effect at the end of the Step, and the stub's == then treats the item as
        // null.
        Assert.True(item == null);
        string collected = $"Label Collected 1/1 {noun}";
        Assert.Contains(collected, GUI.drawn);
        // The two checks bracket how long the label stays: still shown about 0.3 s before the
        // row's seconds, gone about 0.2 s after.
        Run(seconds - 0.3f);
        Assert.Contains(collected, GUI.drawn);
        Run(0.5f);
        Assert.DoesNotContain(collected, GUI.drawn);
        Assert.Contains(GUI.drawn, drawn => drawn.StartsWith("Label") && drawn.Contains("Collected."));
        Run(1.1f);
        AssertSwitched(player, switches);
    }

    [Fact]
    public void ItemsPastFiveUnitsOrOfAnotherTagAreLeftAlone()
    {
        new GameObject("Player").AddComponent<Objective1Script>().textureIcon = new Texture2D { name = "hand" };
        // At z 6 the pill is past the five units of the test's name; later it moves to x 10, off
        // the ray, and a Page, not the Pill tag Objective1Script collects, takes its place.
        var far = Body("Pill", "Pill", z: 6);
        CF2Input.held.Add("Use");
        Engine.Step();
        Assert.DoesNotContain("Texture hand", GUI.drawn);

        far.transform.position = new Vector3(10, 0, 3);
        var page = Body("Page", "Page", z: 3);
        Engine.Step();
        Assert.DoesNotContain("Texture hand", GUI.drawn);
        // Both still compare unequal to null, so neither was destroyed.
        Assert.True(far != null && page != null);
        Assert.Empty(Reports());
    }

    [Fact]
    public void UsingALookedAtObjectiveCompletesIt()
    {
        var mission = new GameObject("Player").AddComponent<MissionRaycast>();
        (mission.handIconObject, mission.objSound, mission.onDie) = (new GameObject("Hand"), new AudioClip { name = "done" }, new UnityEvent());
        mission.handIconObject.SetActive(false);
        int completed = 0;
        mission.onDie.AddListener(() => completed++);
        var objective = Body("Objective", "Objective", z: 4);
        Engine.Step();
        Assert.True(mission.handIconObject.activeSelf);

        CF2Input.held.Add("Use");
        Engine.Step();
        Assert.Equal((false, 1), (mission.handIconObject.activeSelf, completed));
        Assert.True(objective == null);
        Assert.Equal("Sound done", Reports().Trim());
    }

    const string switches = "+ObjTrigger +ObjTrigger1 -ObjTrigger2 -ObjTrigger3 +ObjTrigger4";

    /// <summary>The page counter: a Text with PageMission, its five objects wired.</summary>
    static PageMission PageCount()
    {
        var counter = new GameObject("Page count");
        counter.AddComponent<Text>();
        var mission = counter.AddComponent<PageMission>();
        Wire(mission, switches);
        return mission;
    }

    [Fact]
    public void UseInAZoneCollectsIntoThePageCount()
    {
        var mission = PageCount();
        var text = mission.GetComponent<Text>();
        // Three zones and the player body are built with no position given; all three zones are
        // expected to react to the Player within one frame.
        var page = Body("Page", "Page", trigger: true).AddComponent<PageCollect>();
        (page.PageSound, page.onDie) = (new AudioClip { name = "page" }, new UnityEvent());
        var teddy = Body("Teddy", trigger: true).AddComponent<TeddyCollect>();
        (teddy.teddySound, teddy.onDie) = (new AudioClip { name = "teddy" }, new UnityEvent());
        var civilian = Body("Civilian", trigger: true);
        civilian.AddComponent<Animator>();
        var rescue = civilian.AddComponent<SaveCivilian>();
        (rescue.saveSound, rescue.onDie) = (new AudioClip { name = "thanks" }, new UnityEvent());
        foreach (var onDie in new[] { page.onDie, teddy.onDie, rescue.onDie }) onDie.AddListener(mission.PagePickup);
        Body("Player", "Player");

        CF2Input.held.Add("Use");
        Engine.Step();
        // Each of the three onDie events calls PagePickup once, so the counter reads 3.
        Assert.Equal("3", text.text);
        Assert.False(page.GetComponent<Collider>().enabled || teddy.GetComponent<Collider>().enabled || civilian.GetComponent<Collider>().enabled);
        Assert.Equal("Sound page\nSound teddy\nCivilian animator: IsHappy\nSound thanks\n", Reports());
        Run(0.2f);
        // Page and teddy are gone after 0.2 s, while the civilian, sent its IsHappy trigger, stays
        // until the later 3 s run.
        Assert.True(page == null && teddy == null && civilian != null);
        AssertSwitched(mission, switches);
        Run(3f);
        Assert.True(civilian == null);
    }

    [Fact]
    public void PageMissionSwitchesOnlyOnceNoPageIsLeft()
    {
        var mission = PageCount();
        // Two Page-tagged objects; the mission is expected to switch only after both have left the
        // scene, which Destroy does at the end of a frame.
        var first = new GameObject("Page") { tag = "Page" };
        var second = new GameObject("Page") { tag = "Page" };
        UnityEngine.Object.Destroy(first);
        Run(0.2f);
        Assert.False(mission.ObjTrigger.activeSelf);
        UnityEngine.Object.Destroy(second);
        Run(0.2f);
        AssertSwitched(mission, switches);
    }

    [Fact]
    public void ClearedWaveOpensTheWayAboutSixSecondsLater()
    {
        var level = new GameObject("Level").AddComponent<LevelManager>();
        level.ObjTrigger1 = new GameObject("Way on");
        level.ObjTrigger1.SetActive(false);
        // With no Flesh-tagged object present, the way is still closed at 5.5 s and open by 6.5 s.
        Run(5.5f);
        Assert.False(level.ObjTrigger1.activeSelf);
        Run(1f);
        Assert.True(level.ObjTrigger1.activeSelf);
    }

    [Fact]
    public void NothingOpensWhileFleshIsLeftOrOnTheLastWave()
    {
        var level = new GameObject("Level").AddComponent<LevelManager>();
        var last = new GameObject("Last level").AddComponent<LevelManager>();
        (level.ObjTrigger1, last.ObjTrigger1, last.isLast) = (new GameObject("Way on"), new GameObject("Last way on"), true);
        level.ObjTrigger1.SetActive(false);
        last.ObjTrigger1.SetActive(false);
        // One Flesh-tagged object keeps the way closed through 10 s; once it is destroyed, the
        // plain level opens but the one marked isLast does not.
        var flesh = new GameObject("Zombie") { tag = "Flesh" };
        Run(10f);
        Assert.False(level.ObjTrigger1.activeSelf);
        UnityEngine.Object.Destroy(flesh);
        Run(10f);
        Assert.Equal((true, false), (level.ObjTrigger1.activeSelf, last.ObjTrigger1.activeSelf));
    }
}
