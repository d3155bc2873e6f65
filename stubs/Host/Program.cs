// Stand-in for GTA IV itself: a console program that does the game's part for the mod. It loads
// each *.net.dll in the folder it is given, creates every GTA.Script in it as the ScriptHook does,
// and runs them on commands typed one a line. Game time moves only by the `wait` command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTA;

static class Program
{
    static readonly List<ScriptThread> scripts = new List<ScriptThread>();
    const string Help = "commands: move X Y Z | money N | nomodel NAME | key NAME | wait MS | frame | world | quit";

    static void Main(string[] args)
    {
        // The game's own display cars: one in the Grotti showroom, three at Auto Eroticar.
        World.CreateVehicle("TURISMO", new Vector3(56.4462f, 791.754f, 16.9508f));
        World.CreateVehicle("INFERNUS", new Vector3(-1496.35f, 1135.22f, 23.2127f));
        World.CreateVehicle("COMET", new Vector3(-1492.5f, 1132f, 23.2127f));
        World.CreateVehicle("BANSHEE", new Vector3(-1500f, 1138.5f, 23.2127f));

        foreach (string dll in Directory.GetFiles(args.Length > 0 ? args[0] : ".", "*.net.dll"))
            foreach (Type type in Assembly.LoadFrom(dll).GetTypes())
                if (type.IsSubclassOf(typeof(Script)) && !type.IsAbstract) scripts.Add(new ScriptThread(type));
        RunDue();

        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            if (line.Trim() != "" && !Command(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)))
                Console.WriteLine("not a command: " + line.Trim() + "; " + Help);
    }

    static bool Command(string[] word)
    {
        Ped player = World.Player.Character;
        float x, y, z;
        int n;
        Keys key;
        switch (word[0])
        {
            case "move":
                if (word.Length != 4 || !Number(word[1], out x) || !Number(word[2], out y) || !Number(word[3], out z)) return false;
                if (!World.Player.CanControlCharacter) Console.WriteLine("the player can't move: the game has taken control of him");
                else if (player.FreezePosition) Console.WriteLine("the player can't move: he is frozen in place");
                else player.Position = new Vector3(x, y, z);
                break;
            case "money":
                if (word.Length != 2 || !int.TryParse(word[1], out n)) return false;
                World.Player.Money = n;
                break;
            case "nomodel":
                if (word.Length != 2) return false;
                World.Lacking.Add(word[1]);
                break;
            case "key":
                if (word.Length != 2 || !Enum.TryParse(word[1], out key) || !Enum.IsDefined(typeof(Keys), key)) return false;
                foreach (ScriptThread script in scripts) script.Press(key);
                break;
            case "wait":
                if (word.Length != 2 || !int.TryParse(word[1], out n) || n < 0) return false;
                int end = ScriptThread.Now + n;
                // Here time jumps straight to the next moment any script is due, whereas the game
                // runs its scripts frame by frame as real time passes.
                for (int next = ScriptThread.Now; next <= end; next = scripts.Min(s => s.Due()))
                {
                    ScriptThread.Now = next;
                    RunDue();
                }
                ScriptThread.Now = end;
                break;
            // The game raises per-frame drawing on every frame; here scripts draw only when this
            // command is typed.
            case "frame":
                if (word.Length != 1) return false;
                Console.WriteLine("frame at " + ScriptThread.Now + " ms");
                var graphics = new Graphics();
                foreach (ScriptThread script in scripts) script.Draw(graphics);
                break;
            case "world":
                if (word.Length != 1) return false;
                PrintWorld();
                break;
            default:
                return false;
        }
        RunDue();
        return true;
    }

    // Lets every script that is due now run, until none is.
    static void RunDue()
    {
        bool ran;
        do
        {
            ran = false;
            foreach (ScriptThread script in scripts) ran |= script.Step();
        } while (ran);
    }

    static bool Number(string text, out float value)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static void PrintWorld()
    {
        Player player = World.Player;
        Console.WriteLine("time " + ScriptThread.Now + " ms");
        Console.WriteLine("player at " + player.Character.Position + " heading " + player.Character.Heading + ", money $" + player.Money
            + ", control " + (player.CanControlCharacter ? "yes" : "no") + ", frozen " + (player.Character.FreezePosition ? "yes" : "no"));
        foreach (Camera camera in Camera.All)
            Console.WriteLine("camera " + (camera.Active ? "on" : "off") + " at " + camera.Position + " looking at " + camera.Target + " fov " + camera.FOV);
        foreach (Vehicle vehicle in World.Entities.OfType<Vehicle>())
            Console.WriteLine("vehicle " + vehicle.Id + " " + vehicle.Model + " at " + vehicle.Position + " heading " + vehicle.Heading + " colour " + vehicle.Paint);
        foreach (Blip blip in World.Blips)
            Console.WriteLine("blip \"" + blip.Name + "\" icon " + (blip.Icon?.ToString() ?? "none") + " colour " + (blip.Color?.ToString() ?? "none")
                + " display " + blip.Display + " on " + blip.Owner.GetType().Name.ToLower() + " " + blip.Owner.Id + " " + blip.Owner.Model + " at " + blip.Position);
    }
}
