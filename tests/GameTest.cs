using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty prefs, fresh statics and the Menu scene as the host loads it.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        MenuManager.Next = MenuManager.Forbidden = false;
        LevelSelection.Levelno = 0;
        AnimalSelection.LoadScene = null;
        Host.Start(null);
    }

    /// <summary>Runs the typed lines as the host does and returns what they printed.</summary>
    protected static string Do(params string[] lines)
    {
        TextWriter screen = Console.Out;
        StringWriter said = new StringWriter();
        Console.SetOut(said);
        try
        {
            foreach (string line in lines)
            {
                Host.Do(line);
            }
        }
        finally
        {
            Console.SetOut(screen);
        }
        return said.ToString();
    }

    protected static T Find<T>() where T : Component
    {
        return Host.Find<T>();
    }

    protected static GameObject[] InPlay(string name)
    {
        return Engine.Objects.Where(o => o.name == name + "(Clone)").ToArray();
    }

    /// <summary>From the menu, chooses the animal and starts that level.</summary>
    protected static void Hunt(string animal, int level)
    {
        Do("AnimalSelection.SelectAnimal " + animal, "LevelSelection.SelectLevel " + level);
    }
}
