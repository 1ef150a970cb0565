using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Runs the SDK's callbacks on the Unity main thread: a task posted from any thread runs in the
    /// dispatcher's next Update, in the order posted.
    /// </summary>
    public sealed class UnityDispatcher : MonoBehaviour
    {
        private static UnityDispatcher instance;
        private readonly Queue<Action> tasks = new Queue<Action>();

        public static void PostTask(Action task)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("UnityDispatcher");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<UnityDispatcher>();
            }
            lock (instance.tasks)
            {
                instance.tasks.Enqueue(task);
            }
        }

        void Update()
        {
            Action[] due;
            lock (tasks)
            {
                due = tasks.ToArray();
                tasks.Clear();
            }
            // A failing task is logged and the others still run.
            foreach (Action task in due)
            {
                try
                {
                    task();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
