// A plain stand-in for the Unity engine, written for this game: animation clips played by time alone.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once, ClampForever }

    public sealed class AnimationClip : Object
    {
        /// <summary>
        /// Every clip lasts one second here, unlike Unity, where length is read-only and comes from
        /// the clip's curves.
        /// </summary>
        public float length = 1;
        public WrapMode wrapMode = WrapMode.Once;
    }

    public sealed class AnimationState
    {
        public float time;
        public float length;
        internal bool playing;
        internal WrapMode wrapMode;
    }

    public sealed class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { length = clip.length, wrapMode = clip.wrapMode };
        }

        /// <summary>Plays the clip from its start unless it is already playing.</summary>
        public bool Play(string animation)
        {
            if (!states.TryGetValue(animation, out AnimationState state))
            {
                Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            // Unlike Unity's Play, which by default stops the other clips on the same layer, this
            // leaves every other playing state running.
            if (!state.playing)
            {
                state.playing = true;
                state.time = 0;
            }
            return true;
        }

        public void Stop(string name)
        {
            if (states.TryGetValue(name, out AnimationState state))
            {
                state.playing = false;
                state.time = 0;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in states.Values)
                    if (s.playing) return true;
                return false;
            }
        }

        public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

        internal void Advance(float dt)
        {
            foreach (AnimationState s in states.Values)
            {
                if (!s.playing) continue;
                s.time += dt;
                if (s.wrapMode == WrapMode.Once && s.time >= s.length)
                {
                    s.playing = false;
                    s.time = 0;
                }
            }
        }

        internal override void Copied()
        {
            Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
            foreach (var pair in states)
                copy[pair.Key] = new AnimationState { length = pair.Value.length, wrapMode = pair.Value.wrapMode };
            states = copy;
        }
    }
}
