// Stand-in for the Spine runtime (namespace Spine): AnimationState with its track entry delegates,
// TrackEntry and Event, as the delegate signatures that DelegateFactory registers need them; and
// AnimationStateData, the mix (crossfade) durations between a skeleton's animations.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
    }

    public class TrackEntry
    {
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
