// Example host in Unity's place: a frame for each input line, then its state.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Program.BuildScene();
while (Console.ReadLine() is { } line)
{
    Console.WriteLine(Program.Frame(line));
}

public partial class Program
{
    /// <summary>
    /// Scripts whose Start has run; BuildScene does not clear it, so each script gets Start once,
    /// on the first frame it is found in the scene.
    /// </summary>
    static HashSet<Component> started = new();

    public static player BuildScene()
    {
        // Only objects in this list are run and reported; the sword below is never added, so only
        // copies that Instantiate puts here appear.
        GameObject.scene.Clear();
        Time.deltaTime = 0.1f;
        var sword = new GameObject();
        sword.AddComponent<Rigidbody2D>();
        sword.AddComponent<espada>();
        var playerObject = new GameObject { tag = "Player" };
        playerObject.AddComponent<Animator>();
        var script = playerObject.AddComponent<player>();
        script.saludMaxima = 5;
        script.poder = 300;
        script.espada = sword;
        script.hearts = Enumerable.Range(0, 5).Select(i => new GameObject().AddComponent<Image>()).ToArray();
        GameObject.scene.Add(playerObject);
        return script;
    }

    public static string Frame(string keys)
    {
        // Kept first, so GetKeyDown holds only on the frame a key goes from released to held.
        Input.heldBefore = Input.held;
        // Splits on whitespace and parses names case-insensitively, so "w space" gives W and
        // Space; an unknown name makes Enum.Parse throw.
        Input.held = keys.Split().Where(k => k != "").Select(k => Enum.Parse<KeyCode>(k, true)).ToHashSet();
        // Loops over a copy, so scripts can add or remove objects during Update; new ones run from
        // the next frame.
        foreach (var script in GameObject.scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()))
        {
            if (started.Add(script))
            {
                // Call finds only non-public instance methods, so a script lacking a private Start
                // or Update makes Invoke throw.
                Call(script, "Start");
            }
            Call(script, "Update");
        }
        var p = GameObject.FindGameObjectWithTag("Player").GetComponent<player>();
        return $"player {p.transform.position.x:0.##} {p.transform.position.y:0.##} dir {p.GetComponent<Animator>().GetInteger("dir")}"
            + $" hearts {p.hearts.Count(h => h.gameObject.activeSelf)}" + string.Concat(GameObject.scene
            .Select(o => o.GetComponent<Rigidbody2D>()).OfType<Rigidbody2D>()
            .Select(s => $" sword {s.transform.rotation.eulerAngles.z} force {s.totalForce.x} {s.totalForce.y}"));
    }

    // Unity calls Start and Update by name.
    static void Call(MonoBehaviour script, string name) =>
        script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
}
