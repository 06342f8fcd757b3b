// Runs the Player as a user would: typed commands on standard input, a fresh data folder, the printed output back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

static class Game
{
    public static string NewDataFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Runs the Player with the commands (one a line) and returns what it printed.</summary>
    public static string Play(string commands, string data = null, string scene = "main", string lang = "en_US.UTF-8", string remoteSettings = null, string usageUrl = "http://127.0.0.1:9/")
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll") + " " + scene)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["UNITY_PERSISTENT_DATA_PATH"] = data ?? NewDataFolder();
        start.Environment["LANG"] = lang;
        start.Environment["LC_ALL"] = lang;
        start.Environment["USAGE_URL"] = usageUrl;
        if (remoteSettings != null)
        {
            string file = Path.Combine(start.Environment["UNITY_PERSISTENT_DATA_PATH"], "remote.json");
            File.WriteAllText(file, remoteSettings);
            start.Environment["UNITY_REMOTE_SETTINGS"] = file;
        }
        using (Process p = Process.Start(start))
        {
            p.StandardInput.Write(commands.Replace(";", "\n") + "\nquit\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    /// <summary>The text after "> command" up to the next command: what that command printed.</summary>
    public static string After(string output, string command, int occurrence = 1)
    {
        int at = -1;
        for (int i = 0; i < occurrence; i++) at = output.IndexOf("> " + command + "\n", at + 1, StringComparison.Ordinal);
        if (at < 0) throw new Exception("command not run: " + command);
        string rest = output.Substring(at + command.Length + 3);
        int end = rest.IndexOf("\n> ", StringComparison.Ordinal);
        return end < 0 ? rest : rest.Substring(0, end + 1);
    }

    /// <summary>The text shown at a path on a screen dump, e.g. Canvas/TopBar/Money.</summary>
    public static string Shown(string screen, string path)
    {
        foreach (string line in screen.Split('\n'))
            if (line.StartsWith(path + " ")) return line.Substring(path.Length + 1);
        return null;
    }

    /// <summary>Writes saved models before a run, as an earlier session would have left them.</summary>
    public static string Prepared(params string[] keysAndJson)
    {
        string data = NewDataFolder();
        Dictionary<string, string> strings = new Dictionary<string, string>();
        for (int i = 0; i + 1 < keysAndJson.Length; i += 2) strings[keysAndJson[i]] = keysAndJson[i + 1];
        File.WriteAllText(Path.Combine(data, "PlayerPrefs.json"), JsonSerializer.Serialize(new { strings, ints = new { } }));
        return data;
    }

    /// <summary>A value saved in PlayerPrefs (written when the Player quits).</summary>
    public static JsonElement Saved(string data, string key)
    {
        JsonElement root = JsonDocument.Parse(File.ReadAllText(Path.Combine(data, "PlayerPrefs.json"))).RootElement;
        foreach (JsonProperty section in root.EnumerateObject())
        {
            JsonElement value;
            if (section.Value.TryGetProperty(key, out value)) return value;
        }
        throw new Exception("not saved: " + key);
    }

    /// <summary>A model saved as JSON under a key, e.g. "money_gold".</summary>
    public static JsonElement Model(string data, string key)
    {
        return JsonDocument.Parse(Saved(data, key).GetString()).RootElement;
    }
}
