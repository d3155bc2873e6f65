// Stand-in for GTA IV's .NET ScriptHook (ScriptHookDotNet.dll), written from the CarShop mod's
// calls alone: an in-memory world of the peds, vehicles, objects and blips that were created,
// the player and the cameras. Each call does to that world what its name says, and no more.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GTA
{
    public static class World
    {
        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly Player Player = new Player();
        // The names of the models that the game lacks, as for a misspelled name; the host's nomodel names them.
        internal static readonly HashSet<string> Lacking = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static readonly Random random = new Random(4);
        static readonly string[] paints = { "Black", "White", "Silver", "Red", "Blue", "Green", "Yellow", "Orange" };

        /// <summary>
        /// This value is only stored, since this world has no traffic, whereas in the game it sets
        /// how much traffic drives about.
        /// </summary>
        public static float CarDensity { get; set; } = 1f;

        public static Ped CreatePed(Model model, Vector3 position) { return Add(new Ped(model, position)); }
        public static Object CreateObject(Model model, Vector3 position) { return Add(new Object(model, position)); }

        // Each new vehicle gets a colour at random, as in the game.
        public static Vehicle CreateVehicle(Model model, Vector3 position)
        {
            return Add(new Vehicle(model, position) { Paint = paints[random.Next(paints.Length)] });
        }

        // The nearest vehicle within radius, or null.
        public static Vehicle GetClosestVehicle(Vector3 position, float radius)
        {
            return Entities.OfType<Vehicle>().Where(v => v.Position.DistanceTo(position) <= radius)
                .OrderBy(v => v.Position.DistanceTo(position)).FirstOrDefault();
        }

        // The game creates nothing of a model that it lacks.
        static T Add<T>(T entity) where T : Entity
        {
            if (!entity.Model.isValid) return null;
            Entities.Add(entity);
            return entity;
        }
    }

    public static class Game
    {
        /// <summary>
        /// Both only print a line and keep no state, whereas the game fades the screen over the
        /// given time.
        /// </summary>
        public static void FadeScreenOut(int ms) { Console.WriteLine("screen fades out (" + ms + " ms)"); }
        public static void FadeScreenIn(int ms) { Console.WriteLine("screen fades in (" + ms + " ms)"); }
    }

    public sealed class Player
    {
        internal Player() { CanControlCharacter = true; }
        public Ped Character { get; } = new Ped("PLAYER", new Vector3(0f, 0f, 0f));
        public int Money { get; set; }
        public bool CanControlCharacter { get; set; }
        public bool IgnoredByEveryone { get; set; }
    }

    public abstract class Entity
    {
        static int count;
        internal readonly int Id = ++count;
        internal readonly Model Model;

        internal Entity(Model model, Vector3 position)
        {
            Model = model;
            Position = position;
        }

        internal bool Exists { get { return World.Entities.Contains(this); } }
        public Vector3 Position { get; set; }
        public float Heading { get; set; }

        public Blip AttachBlip()
        {
            var blip = new Blip(this);
            World.Blips.Add(blip);
            return blip;
        }

        public void Delete() { World.Entities.Remove(this); }
    }

    public sealed class Ped : Entity
    {
        internal Ped(Model model, Vector3 position) : base(model, position) { }
        internal bool[] Proofs = new bool[5];
        public bool FreezePosition { get; set; }
        public bool PreventRagdoll { get; set; }
        public void MakeProofTo(bool bullets, bool fire, bool explosions, bool falling, bool melee)
        {
            Proofs = new[] { bullets, fire, explosions, falling, melee };
        }
        // Nothing in this world puts a ped into a vehicle.
        public bool isInVehicle() { return false; }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(Model model, Vector3 position) : base(model, position) { }
        internal string Paint;
        internal bool Needed = true;

        // The offset turned by the vehicle's heading about the up axis.
        public Vector3 GetOffsetPosition(Vector3 offset)
        {
            // Only the heading turns the offset, and pitch and roll count as zero; the game uses
            // the vehicle's whole orientation.
            double angle = Heading * Math.PI / 180;
            float x = (float)(offset.X * Math.Cos(angle) - offset.Y * Math.Sin(angle));
            float y = (float)(offset.X * Math.Sin(angle) + offset.Y * Math.Cos(angle));
            return new Vector3(Position.X + x, Position.Y + y, Position.Z + offset.Z);
        }

        // This world has no ground: the vehicle stays at the height it was given.
        public void PlaceOnGroundProperly() { }
        public void NoLongerNeeded() { Needed = false; }
    }

    public sealed class Object : Entity
    {
        internal Object(Model model, Vector3 position) : base(model, position) { }
    }

    public enum BlipIcon { Building_Garage, Building_Garage_Heli, Vehicle_Boatship }
    public enum BlipDisplay { ArrowAndMap, Hidden, Both }
    public enum BlipColor { Yellow }

    public sealed class Blip
    {
        internal readonly Entity Owner;
        internal Blip(Entity owner) { Owner = owner; }
        internal bool Exists { get { return World.Blips.Contains(this); } }
        public BlipIcon? Icon { get; set; }
        public string Name { get; set; }
        public bool ShowOnlyWhenNear { get; set; }
        public BlipDisplay Display { get; set; } = BlipDisplay.Both;
        public BlipColor? Color { get; set; }
        public Vector3 Position { get { return Owner.Position; } }
        public void Delete() { World.Blips.Remove(this); }
    }

    public sealed class Camera
    {
        internal static readonly List<Camera> All = new List<Camera>();
        public Camera() { All.Add(this); }
        internal bool Active;
        internal Vector3 Target;
        public Vector3 Position { get; set; }
        public float FOV { get; set; }
        public void Activate() { Active = true; }
        public void Deactivate() { Active = false; }
        public void LookAt(Vector3 target) { Target = target; }
    }

    // A model by its name or by its hash.
    public struct Model
    {
        readonly string name;
        readonly uint hash;
        public Model(string name) { this.name = name; hash = 0; }
        public Model(int hash) : this(unchecked((uint)hash)) { }
        public Model(uint hash) { name = null; this.hash = hash; }
        public static implicit operator Model(string name) { return new Model(name); }
        public static implicit operator Model(int hash) { return new Model(hash); }
        public bool isValid { get { return name == null || !World.Lacking.Contains(name); } }
        public override string ToString() { return name ?? hash.ToString(CultureInfo.InvariantCulture); }
    }

    public struct Vector3
    {
        internal readonly float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        public float DistanceTo2D(Vector3 other) { return (float)Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y)); }
        internal float DistanceTo(Vector3 other) { return (float)Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z)); }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", X, Y, Z);
        }
    }
}
