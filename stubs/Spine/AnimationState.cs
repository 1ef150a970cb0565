// Stand-in for the Spine runtime (namespace Spine): AnimationState with its track entry delegates,
// TrackEntry and Event, as the delegate signatures that DelegateFactory registers need them.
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
}
