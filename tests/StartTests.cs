using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : Fresh
{
    /// <summary>
    /// Walks up from the test binaries' folder to the first folder holding Game.slnx and returns
    /// the named file under its example folder.
    /// </summary>
    static string ExampleScript(string name)
    {
        string dir = System.AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Game.slnx"))) dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "example", name);
    }

    [Fact]
    public void ExampleScriptGoesFromSceneZeroThroughTheMenuIntoLevelOneAndSwipesUp()
    {
        Engine.LoadScene(0);
        Host.Run(File.OpenText(ExampleScript("menu-to-level.txt")));
        string printed = Output.ToString();
        Assert.Contains("scene 46 ComicStoryNew loaded", printed);
        Assert.Contains("scene 1 Level_1 loaded", printed);
        // An unknown command is reported with its line number, and the run keeps going, since the
        // output still ends with the loaded level.
        Assert.Contains("error: line 31: unknown command 'jump'", printed);
        Assert.EndsWith("scene 1 Level_1", printed.TrimEnd());
        // Compared to 3 decimal places.
        Assert.Equal(13f, Find("Capsule1").transform.position.y, 3);
    }
}
