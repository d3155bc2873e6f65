// Stand-in for GTA IV's .NET ScriptHook (ScriptHookDotNet.dll), written from the CarShop mod's
// calls alone: the base of every script, and the way the ScriptHook runs each script on a
// thread of its own while only one piece of code runs at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace GTA
{
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public delegate void GraphicsEventHandler(object sender, GraphicsEventArgs e);

    public class KeyEventArgs : EventArgs
    {
        internal KeyEventArgs(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class GraphicsEventArgs : EventArgs
    {
        internal GraphicsEventArgs(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }

    public abstract class Script
    {
        readonly ScriptThread thread = ScriptThread.Current;

        protected Script()
        {
            // CarShop.net.dll reads CarShop.ini beside it.
            string dll = GetType().Assembly.Location;
            string name = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(dll));
            Settings = new SettingsFile(Path.Combine(Path.GetDirectoryName(dll), name + ".ini"));
        }

        public int Interval { get; set; }
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event GraphicsEventHandler PerFrameDrawing;
        public Player Player { get { return World.Player; } }
        public SettingsFile Settings { get; private set; }

        /// <summary>
        /// In the game, Wait lets game time run on for ms milliseconds. Here it only hands the turn
        /// to the host, and the script resumes once Now reaches its wake time, which only the
        /// host's wait command moves.
        /// </summary>
        public void Wait(int ms) { thread.Wait(ms); }
        public static bool Exists(Entity entity) { return entity != null && entity.Exists; }
        public static bool Exists(Blip blip) { return blip != null && blip.Exists; }

        internal bool Ticks { get { return Tick != null; } }
        internal bool TakesKeys { get { return KeyDown != null; } }
        internal void RaiseTick() { Tick(this, EventArgs.Empty); }
        internal void RaiseKeyDown(Keys key) { KeyDown(this, new KeyEventArgs(key)); }
        internal void RaiseFrame(Graphics graphics)
        {
            if (PerFrameDrawing != null) PerFrameDrawing(this, new GraphicsEventArgs(graphics));
        }
    }

    // One script's thread. The host and the scripts hand a single turn between them: a script
    // runs until it waits or has done its job, then the host goes on.
    internal sealed class ScriptThread
    {
        internal static int Now;  // game time in ms, moved by the host alone
        [ThreadStatic] internal static ScriptThread Current;
        static readonly SemaphoreSlim hostTurn = new SemaphoreSlim(0);
        readonly SemaphoreSlim turn = new SemaphoreSlim(0);
        readonly Queue<Action> jobs = new Queue<Action>();
        internal readonly string Name;
        Script script;
        int wakeAt = -1, nextTick;  // wakeAt is set while the script is in Wait
        bool stopped;

        internal ScriptThread(Type type)
        {
            Name = type.Name;
            jobs.Enqueue(() =>
            {
                script = (Script)Activator.CreateInstance(type);
                nextTick = Now + script.Interval;
            });
            new Thread(Run) { IsBackground = true }.Start();
        }

        void Run()
        {
            Current = this;
            turn.Wait();
            while (true)
            {
                try { jobs.Dequeue()(); }
                catch (Exception e) when (!(e is ThreadAbortException))  // not when the host quits
                {
                    Stop(e);
                    hostTurn.Release();
                    return;
                }
                hostTurn.Release();
                turn.Wait();
            }
        }

        internal void Stop(Exception e)
        {
            Console.WriteLine(Name + " stopped: " + ((e as TargetInvocationException)?.InnerException ?? e));
            stopped = true;
        }

        internal void Wait(int ms)
        {
            wakeAt = Now + Math.Max(ms, 1);
            hostTurn.Release();
            turn.Wait();
        }

        // The game time at which this script next has something to do.
        internal int Due()
        {
            if (stopped) return int.MaxValue;
            if (wakeAt >= 0) return wakeAt;
            if (jobs.Count > 0) return Now;
            return script.Ticks ? nextTick : int.MaxValue;
        }

        // Gives the script its turn when it is due; tells whether it ran.
        internal bool Step()
        {
            if (Due() > Now) return false;
            if (wakeAt >= 0) wakeAt = -1;
            else if (jobs.Count == 0)
            {
                nextTick = Now + Math.Max(script.Interval, 1);
                jobs.Enqueue(script.RaiseTick);
            }
            turn.Release();
            hostTurn.Wait();
            return true;
        }

        // A key waits in the queue while the script is still busy.
        internal void Press(Keys key)
        {
            if (!stopped && script != null && script.TakesKeys) jobs.Enqueue(() => script.RaiseKeyDown(key));
        }

        internal void Draw(Graphics graphics)
        {
            if (stopped || script == null) return;
            try { script.RaiseFrame(graphics); }
            catch (Exception e) { Stop(e); }
        }
    }
}
