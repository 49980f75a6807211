using System;
using System.Collections.Generic;
using UnityEngine;

namespace ObreMex.SuperInvoke
{
    /// <summary>
    /// Scene persistent object that holds the pending calls and runs them from its Update when their
    /// time comes; calls due at the same time run in the order they were made.<br/>
    /// This is an internal class, use <see cref="SuperInvoke"/> instead.
    /// </summary>
    internal sealed class SuperInvokeRunner : MonoBehaviour
    {
        private const string RUNNER_GO_NAME = "[SuperInvoke]";

        private sealed class Job
        {
            public Action Method;
            public float DueTime;
            public long Order;
            public object Tag;
        }

        private static SuperInvokeRunner instance;
        private static long nextOrder;

        private readonly List<Job> jobs = new List<Job>();
        private readonly List<Job> dueJobs = new List<Job>();

        internal static void Schedule(Action method, float delay, object tag)
        {
            if (instance == null)
                instance = new GameObject(RUNNER_GO_NAME).AddComponent<SuperInvokeRunner>();

            instance.jobs.Add(new Job { Method = method, DueTime = Time.time + delay, Order = nextOrder++, Tag = tag });
        }

        internal static void Kill(object tag)
        {
            if (instance == null || tag == null)
                return;

            instance.jobs.RemoveAll(job => tag.Equals(job.Tag));
        }

        private void Awake()
        {
            DontDestroyOnLoad(this.gameObject);
        }

        private void OnDestroy()
        {
            if (instance == this)
                instance = null;
        }

        private void Update()
        {
            float now = Time.time;
            dueJobs.Clear();
            foreach (Job job in jobs)
            {
                if (job.DueTime <= now)
                    dueJobs.Add(job);
            }
            if (dueJobs.Count == 0)
                return;

            dueJobs.Sort((a, b) => a.DueTime != b.DueTime ? a.DueTime.CompareTo(b.DueTime) : a.Order.CompareTo(b.Order));
            foreach (Job job in dueJobs)
            {
                // A call run earlier in this frame may have killed this one.
                if (!jobs.Remove(job))
                    continue;
                try
                {
                    job.Method();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }
}
