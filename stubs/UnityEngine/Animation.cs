// Stand-in of the Unity engine: legacy animation, whose states run within 0..length at their speed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        public float speed = 1, time, length = 1;
        internal bool playing;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>
        /// An unknown name creates a new state here, where Unity gives null.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name)) states[name] = new AnimationState();
                return states[name];
            }
        }

        public void Play(string name)
        {
            this[name].playing = true;
        }

        internal override void Step()
        {
            foreach (AnimationState s in states.Values)
            {
                if (s.playing) s.time = Math.Clamp(s.time + s.speed * Time.deltaTime, 0, s.length);
            }
        }
    }
}
