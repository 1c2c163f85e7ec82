// The host's part that Unity plays in the game: lays out one level with the stand-in in stubs/,
// sets the serialized fields as scene loading would, and calls Start and Update frame by frame.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    public static readonly Vector3 PositionA = new Vector3(2, 0.5f, 0);
    public static readonly Vector3 PositionB = new Vector3(2, -0.5f, 0);

    public GameObject Player = new GameObject("Player");
    public GameObject Button = new GameObject();
    public GameObject Lever = new GameObject();
    public GameObject Shadow = new GameObject();
    public GameObject Mechanism = new GameObject();
    public GameObject Readout = new GameObject();
    public GameObject Quitter = new GameObject();
    private readonly GameObject[] updated;

    public Level() {
        Lever.transform.position = new Vector3(2, 0, 0);
        Button.transform.position = PositionA;
        Button.AddComponent<InteractableController>();
        Lever.AddComponent<InteractableController>();
        OtherButton lever = Lever.AddComponent<OtherButton>();
        Set(lever, "button", Button);
        Set(lever, "buttonPositionA", PositionA);
        Set(lever, "buttonPositionB", PositionB);
        Set(lever, "AC", Mechanism.AddComponent<ActivationController>());
        Set(lever, "buttonShadow", Shadow);
        Readout.AddComponent<Text>();
        Readout.AddComponent<TText>();
        Quitter.AddComponent<Uniformscaler>();
        // The button's reach is updated before the lever reads it.
        updated = new[] { Button, Lever, Mechanism, Readout, Quitter };
        foreach (GameObject o in updated)
        {
            o.SendMessage("Start");
        }
    }

    private static void Set(object target, string field, object value) {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    public void Frame(float x, params KeyCode[] keys) {
        Player.transform.position = new Vector3(x, 0, 0);
        Input.keysDown = keys;
        foreach (GameObject o in updated)
        {
            o.SendMessage("Update");
        }
    }

    /// <summary>
    /// Each line of input is one frame: the player's x, then the keys that went down, e.g. "2 E".
    /// Quits at the end of input or when Escape quits.
    /// </summary>
    public static void Main() {
        bool quit = false;
        Application.quitting += () => quit = true;
        Level level = new Level();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A line that starts with a key leaves the player where they stand.
            int skip = float.TryParse(words.FirstOrDefault(), out float x) ? 1 : 0;
            level.Frame(skip == 1 ? x : level.Player.transform.position.x, words.Skip(skip).Select(Enum.Parse<KeyCode>).ToArray());
            Console.WriteLine(level.Readout.GetComponent<Text>().text
                + ", shadow " + (level.Shadow.activeSelf ? "shown" : "hidden")
                + ", mechanism " + (level.Mechanism.GetComponent<ActivationController>().Activated ? "activated" : "off"));
        }
    }
}
