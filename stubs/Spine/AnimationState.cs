// Stand-in for the Spine runtime (namespace Spine): AnimationState with its track entry delegates,
// TrackEntry and Event, as the delegate signatures that DelegateFactory registers need them, and
// the animation set on each track (no posing over time); and
// AnimationStateData, the mix (crossfade) durations between a skeleton's animations.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        public readonly AnimationStateData Data;
        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public AnimationState(AnimationStateData data)
        {
            Data = data ?? throw new ArgumentNullException("data");
        }

        /// <summary>Plays the data's animation of that name on the track; an unknown name is an error.</summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation a = Data.SkeletonData.FindAnimation(animationName);
            if (a == null)
            {
                throw new ArgumentException("Animation not found: " + animationName);
            }
            while (tracks.Count <= trackIndex)
            {
                tracks.Add(null);
            }
            return tracks[trackIndex] = new TrackEntry { Animation = a, Loop = loop, TrackIndex = trackIndex };
        }

        /// <summary>The entry playing on the track, or null.</summary>
        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }
    }

    public class TrackEntry
    {
        public Animation Animation;
        public bool Loop;
        public int TrackIndex;
    }

    public class Event
    {
    }

    public class AnimationStateData
    {
        public readonly SkeletonData SkeletonData;
        /// <summary>The mix duration of a pair that has none of its own.</summary>
        public float DefaultMix;
        readonly Dictionary<(Animation, Animation), float> mixes = new Dictionary<(Animation, Animation), float>();

        public AnimationStateData(SkeletonData skeletonData)
        {
            if (skeletonData == null)
            {
                throw new ArgumentNullException("skeletonData");
            }
            SkeletonData = skeletonData;
        }

        /// <summary>By the data's animation names; an unknown name is an error.</summary>
        public void SetMix(string fromName, string toName, float duration)
        {
            SetMix(Named(fromName), Named(toName), duration);
        }

        Animation Named(string name)
        {
            Animation a = SkeletonData.FindAnimation(name);
            if (a == null)
            {
                throw new ArgumentException("Animation not found: " + name);
            }
            return a;
        }

        public void SetMix(Animation from, Animation to, float duration)
        {
            if (from == null || to == null)
            {
                throw new ArgumentNullException(from == null ? "from" : "to");
            }
            mixes[(from, to)] = duration;
        }

        /// <summary>The duration set for going from one animation to the other, else DefaultMix.</summary>
        public float GetMix(Animation from, Animation to)
        {
            float d;
            return mixes.TryGetValue((from, to), out d) ? d : DefaultMix;
        }
    }
}
