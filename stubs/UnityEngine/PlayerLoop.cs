/*
 * Stand-in for the Unity engine's own frame loop, which Unity runs itself and the example host
 * calls here: Awake on a new scene, then frames of 1/60 s of scaled time, each calling Start before
 * a script's first Update, Update on active objects, and then the coroutines that are due.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class Routine
        {
            public IEnumerator steps;
            public int frame;
            public double resumeAt;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static int frame;
        static double time;

        /// <summary>Empties the scene before a new one is built.</summary>
        public static void Clear()
        {
            GameObject.scene.Clear();
            routines.Clear();
            frame = 0;
            time = 0;
        }

        public static void Awake()
        {
            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                gameObject.SendMessage("Awake");
            }
        }

        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            foreach (MonoBehaviour script in ActiveScripts())
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Send("Start", null);
                }
            }
            foreach (MonoBehaviour script in ActiveScripts())
            {
                script.Send("Update", null);
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < frame && routine.resumeAt <= time)
                {
                    routines.Remove(routine);
                    Run(routine.steps);
                }
            }
        }

        /// <summary>Runs a coroutine to its next yield and schedules the rest.</summary>
        internal static void Run(IEnumerator steps)
        {
            if (steps.MoveNext())
            {
                double wait = steps.Current is WaitForSeconds seconds ? seconds.seconds : 0;
                routines.Add(new Routine { steps = steps, frame = frame, resumeAt = time + wait });
            }
        }

        static List<MonoBehaviour> ActiveScripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in GameObject.scene)
            {
                if (gameObject.activeSelf) scripts.AddRange(gameObject.components.OfType<MonoBehaviour>());
            }
            return scripts;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
