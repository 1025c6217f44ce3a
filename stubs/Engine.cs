// Stand-in for the Unity player: the open scene's objects, scene loading and the frame loop
// (Awake, Start, FixedUpdate, Update, coroutines). The host hands it the scenes to build.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Stubs
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static Action<string> build;
        public static string scene, next;
        public static bool building, quit;
        const float fixedStep = 0.02f;
        static float fixedTime;
        static List<Routine> routines = new List<Routine>();

        class Routine { public IEnumerator steps; public float wait; }

        /// <summary>A fresh start of the program: nothing of an earlier run is kept.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            scene = next = null;
            quit = false;
            fixedTime = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            PlayerPrefs.DeleteAll();
            UnityEngine.Advertisements.Advertisement.ready = false;
            Heyzap.HZInterstitialAd.ready = false;
            admob.Admob.interstitialReady = false;
        }

        /// <summary>One frame of dt real seconds.</summary>
        public static void Frame(float dt)
        {
            if (next != null)
            {
                scene = next;
                next = null;
                objects.Clear();
                routines.Clear();
                Console.WriteLine("scene " + scene);
                building = true;
                build(scene);
                building = false;
            }
            Time.deltaTime = dt * Time.timeScale;
            foreach (var script in Scripts().Where(s => !s.awake))
            {
                script.awake = true;
                Call(script, "Awake");
            }
            foreach (var script in Scripts().Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            for (fixedTime += Time.deltaTime; fixedTime >= fixedStep; fixedTime -= fixedStep)
                foreach (var script in Scripts().Where(s => s.enabled && s.started))
                    Call(script, "FixedUpdate");
            foreach (var script in Scripts().Where(s => s.enabled && s.started))
                Call(script, "Update");
            foreach (var routine in routines.ToArray())
                if ((routine.wait -= Time.deltaTime) <= 0)
                    Step(routine);
        }

        /// <summary>The scripts on active objects, as they stand now.</summary>
        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Calls a script's method by name, private or public, as Unity does; absent is no error.</summary>
        public static object Call(object script, string method, params object[] args)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return found?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>A coroutine runs to its first yield at once, then on in later frames.</summary>
        public static void Run(IEnumerator steps)
        {
            var routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
                routines.Remove(routine);
            else
                routine.wait = routine.steps.Current is WaitForSeconds w ? w.seconds : 0;
        }
    }
}
