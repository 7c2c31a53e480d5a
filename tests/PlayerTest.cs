using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Runs the program from its start (example/) as a player would: typed commands in, the screens out,
/// with saved progress in a file of each test's own.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    protected readonly string prefs = Path.GetTempFileName();

    /// <summary>
    /// The output, split at each `show`: [0] is what came before the first screen.
    /// </summary>
    protected string[][] Play(string input, params string[] settings)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "example.dll")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        start.Environment["PLAYERPREFS_FILE"] = prefs;
        foreach (string[] setting in settings.Select(s => s.Split('=')))
        {
            start.Environment[setting[0]] = setting[1];
        }
        using Process game = Process.Start(start);
        game.StandardInput.Write(input);
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        Assert.DoesNotContain("Exception", output);
        return output.Split("--- screen").Select(s => s.Split('\n')).ToArray();
    }

    protected string Saved => File.ReadAllText(prefs);

    public void Dispose()
    {
        File.Delete(prefs);
    }
}
