// The tests' own small helpers (used with `using static Kit;`, beside the start's SceneKit): clicks,
// the data files, the log and the next random draw.
using System.IO;
using System.Text.Json;
using UnityEngine;
using Xunit;

static class Kit
{
    /// <summary>Clicks the object and runs frames, as a tap on the button does.</summary>
    public static void Press(GameObject button, int frames = 1)
    {
        EngineHost.Click(button);
        EngineHost.Step(frames);
    }

    /// <summary>The string of key in the data file Resources/file.json.</summary>
    public static string FileText(string file, string key) =>
        JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.ResourcesFolder, file + ".json"))).RootElement.GetProperty(key).GetString();

    public static string Errors() => string.Join("\n", EngineHost.Log);

    public static void NoErrors() =>   // the second: VELDEZADataClass.ValuesSetting's catch
        Assert.DoesNotContain(EngineHost.Log, l => l.StartsWith("Error:") || l.StartsWith("EXCEPTION ERROR"));

    /// <summary>Next Random draw: Percent_Calculation(percent) succeeds when success is true.</summary>
    public static void SeedNextPercent(float percent, bool success)
    {
        for (int seed = 1; ; seed++)
        {
            Random.InitState(seed);
            if ((Random.Range(0, 101) <= percent) == success) { Random.InitState(seed); return; }
        }
    }
}
