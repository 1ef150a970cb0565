// Stand-in for DOTween (namespace DG.Tweening): the tween type enum and the callback delegates
// that the game's bindings register with DelegateFactory.
namespace DG.Tweening
{
    public enum TweenType
    {
        Tweener,
        Sequence,
        Callback
    }

    public delegate void TweenCallback();

    public delegate void TweenCallback<in T>(T value);

    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);
}
