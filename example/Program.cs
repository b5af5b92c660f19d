// Does the engine's part for the first scene: the main menu object with its inspector fields set, then one
// frame per command-line argument, clicking the button with that caption, and one frame more.
using System;
using UnityEngine;

var menu = new GameObject("Menu").AddComponent<MenuManagerCS1>();
menu.levelStrings = new[] { "level1", "level2" };
menu.imageClass = new[]
{
    new MenuManagerCS1.slideShowClass { imageSlides = new[] { new Texture2D { name = "level1 slide" } } },
    new MenuManagerCS1.slideShowClass { imageSlides = new[] { new Texture2D { name = "level2 slide" } } },
};
menu.loadTexture = new Texture2D { name = "loading" };

for (int frame = 0; frame <= args.Length; frame++)
{
    string click = frame < args.Length ? args[frame] : null;
    Console.WriteLine(click == null ? $"-- frame {frame + 1}" : $"-- frame {frame + 1}, click {click}");
    GUI.Click(click);
    Engine.Step();
    Console.WriteLine("drew: " + string.Join(" | ", GUI.drawn));
}
