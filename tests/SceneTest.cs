using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh scene and reads what the stand-ins reported on the console.</summary>
public abstract class SceneTest
{
    readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        Console.SetOut(console);
    }

    /// <summary>What was reported since the last call.</summary>
    protected string Reports()
    {
        string text = console.ToString();
        console.GetStringBuilder().Clear();
        return text;
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 10); i++) Engine.Step(0.1f);
    }

    /// <summary>One frame, clicking the button with this caption; returns what it drew.</summary>
    protected static string[] Frame(string click = null)
    {
        GUI.Click(click);
        Engine.Step();
        return GUI.drawn.ToArray();
    }

    /// <summary>An object with a box collider, as a scene would hold it.</summary>
    protected static GameObject Body(string name, string tag = "Untagged", float z = 0, bool trigger = false)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(0, 0, z);
        go.AddComponent<BoxCollider>().isTrigger = trigger;
        return go;
    }

    protected static MonoBehaviour Add(GameObject go, Type script) =>
        (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(go, null);

    protected static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>Gives each named GameObject field a new object, in the opposite of the state that
    /// "+Name" (on) or "-Name" (off) asks for.</summary>
    protected static void Wire(object script, string states)
    {
        foreach (var s in states.Split(' '))
        {
            var go = new GameObject(s[1..]);
            go.SetActive(s[0] == '-');
            Set(script, s[1..], go);
        }
    }

    protected static void AssertSwitched(object script, string states) =>
        Assert.All(states.Split(' '), s =>
            Assert.Equal(s[0] == '+', ((GameObject)script.GetType().GetField(s[1..]).GetValue(script)).activeSelf));
}
