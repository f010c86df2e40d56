// Does the editor's part: lays out the level's scene and plays it.
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Places the new object at (x, 0, z) and hangs it under the parent's transform when one is
    /// given; with none, it stays at the root.
    /// </summary>
    static GameObject Make(string name, float x = 0, float z = 0, GameObject parent = null)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, 0, z);
        made.transform.parent = parent?.transform;
        return made;
    }

    public static PauseMenuScript Build()
    {
        Engine.Clear();
        var car = Make("Car").AddComponent<Rigidbody>().gameObject;
        // Nests Player in Body in Car, so the tagged Player collider sits two levels below the
        // car's Rigidbody.
        Make("Player", 0, 0, Make("Body", 0, 0, car)).AddComponent<Collider>().gameObject.tag = "Player";
        Make("Rock").AddComponent<Collider>();
        var wheel = Make("WheelCollider").AddComponent<WheelCollider>();
        wheel.rpm = 120;
        Make("Wheel").AddComponent<RotateWheel>().wheel = wheel;
        Make("CoM");
        // The targets follow the order Main sends the player through them: Checkpoint1,
        // Checkpoint2, then the passenger end.
        Make("Arrow").AddComponent<LookAtTarget>().targets = new[] {
            Make("Checkpoint1", 10, 10).AddComponent<PointHandler>().transform,
            Make("Checkpoint2", -10, 20).AddComponent<PointHandler>().transform,
            Make("PassengerEnd", 0, 30).AddComponent<PassengerEndPositionFinal>().transform };
        var gameplay = Make("Gameplay").AddComponent<GameplayScript>();
        gameplay.gameButtons = Make("GameButtons");
        (gameplay.gameComplete = Make("GameComplete")).SetActive(false);
        Make("Ads").AddComponent<GoogleMobileAdsDemoScript>();
        var menu = Make("PauseMenu").AddComponent<PauseMenuScript>();
        (menu.Steer, menu.leftbutton, menu.rightButton, menu.isSteer, menu.isButton) =
            (Make("Steer"), Make("LeftButton"), Make("RightButton"), Make("SteerOption"), Make("ButtonOption"));
        // Frame skips inactive objects, so these five frames let the behaviours, the pause menu's
        // included, run Start before the menu is hidden.
        Play(0.1f);
        menu.gameObject.SetActive(false);
        return menu;
    }

    public static void Play(float seconds)
    {
        // Rounds to whole 0.02 s frames: 0.1 s gives 5 and 0.9 s gives 45, while zero or negative
        // seconds play none.
        for (var frames = (int)(seconds * 50 + 0.5f); frames > 0; frames--)
            Engine.Frame(0.02f);
    }

    /// <summary>
    /// Both names must find an active object, or Find gives null and the call throws.
    /// </summary>
    public static void Enter(string point, string who) =>
        GameObject.Find(point).SendMessage("OnTriggerEnter", GameObject.Find(who).GetComponent<Collider>());

    public static void Main()
    {
        var menu = Build();
        foreach (var point in new[] { "Checkpoint1", "Checkpoint2", "PassengerEnd" })
        {
            Play(1);
            Enter(point, "Player");
        }
        menu.pauseButtonClicked();
        menu.resumeButonClicked();
        Play(5);
        MonoBehaviour.print("Level complete shows: " + (GameObject.Find("GameComplete") != null));
    }
}
