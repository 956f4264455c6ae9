// The example does the engine's part: it puts the scripts in a scene, joins their fields as the
// editor would, and plays the commands typed on standard input (see README). Scenes are not written.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
        BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    public static void Main()
    {
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // As the engine logs an error and plays on, a bad command is said and the next one read.
            try { Console.Write(Play(line)); }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }
    }

    /// <summary>Plays one command and returns what the program prints for it.</summary>
    public static string Play(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null: return "";
            case "wait":
                Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "press":
            case "release":
                if (!Enum.TryParse(words.ElementAtOrDefault(1), out KeyCode key)) return $"unknown key: {words.ElementAtOrDefault(1)}\n";
                if (words[0] == "press") Host.Press(key); else Host.Release(key);
                break;
            case "add":
            case "click":
            case "enter":
            case "hit":
                var type = typeof(Screamer).Assembly.GetType(words.ElementAtOrDefault(1) ?? "");
                if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour))) return $"unknown script: {words.ElementAtOrDefault(1)}\n";
                var target = Place(type, words[0] == "add" ? words.Skip(2).ToArray() : new string[0]);
                if (words[0] == "click") target.SendMessage("OnMouseDown");
                if (words[0] == "hit") target.SendMessage("OnCollisionEnter2D", new Collision2D());
                if (words[0] == "enter")
                {
                    var body = new GameObject("body") { tag = words.ElementAtOrDefault(2) ?? "Untagged" };
                    target.SendMessage("OnTriggerEnter2D", body.AddComponent<Collider2D>());
                }
                break;
            default: return $"unknown command: {words[0]}\n";
        }
        return Describe();
    }

    /// <summary>The script's object in the scene, put there the first time it is named, with
    /// its fields joined and any FIELD=VALUE set before it wakes.</summary>
    static GameObject Place(Type type, string[] values)
    {
        var placed = SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(o => o.name == type.Name);
        if (placed != null) return placed;
        var set = values.Select(v => v.Split('=')).Select(pair =>
        {
            var field = type.GetField(pair[0], Fields) ?? throw new ArgumentException($"unknown field: {pair[0]}");
            return (field, value: Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
        }).ToList();
        var go = new GameObject(type.Name);
        go.SetActive(false);
        var script = go.AddComponent(type);
        foreach (var field in type.GetFields(Fields))
        {
            if (field.FieldType == typeof(AudioSource)) field.SetValue(script, go.AddComponent<AudioSource>());
            if (field.FieldType == typeof(Text)) field.SetValue(script, go.AddComponent<Text>());
            if (field.FieldType == typeof(Rigidbody2D)) go.AddComponent<Rigidbody2D>();
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Part(field.Name));
        }
        foreach (var (field, value) in set) field.SetValue(script, value);
        go.SetActive(true);
        Host.Run(0); // the scene's first frame: its scripts have started before any input comes
        return go;
    }

    /// <summary>What a script's GameObject field stands for in its scene.</summary>
    static GameObject Part(string field)
    {
        switch (field)
        {
            case "Gun": return null; // Strelba sets it to each bullet it fires
            case "Cutter": return Host.Prefab(field);
            case "Pulya":
                var bullet = Host.Prefab(field);
                bullet.AddComponent<Shoot>();
                return bullet;
        }
        var part = new GameObject(field);
        if (field == "open") part.AddComponent<ScreamerOff>();
        part.SetActive(field != "ImageOn" && field != "sign");
        return part;
    }

    static string Describe()
    {
        var text = new StringBuilder($"scene: {SceneManager.GetActiveScene().name}\n");
        foreach (var o in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            text.Append($"  {o.name} {o.tag} {(o.activeSelf ? "shown" : "hidden")} {o.transform.position}");
            var body = o.GetComponent<Rigidbody2D>();
            if (body != null) text.Append($" velocity {body.velocity}");
            var label = o.GetComponent<Text>();
            if (label != null) text.Append($" text {label.text}");
            var playing = o.GetComponents<MonoBehaviour>().SelectMany(s => s.GetType().GetFields(Fields)
                .Where(f => f.GetValue(s) is AudioSource sound && sound.isPlaying).Select(f => f.Name));
            if (playing.Any()) text.Append($" playing {string.Join(" ", playing)}");
            text.AppendLine();
        }
        return text.ToString();
    }
}
