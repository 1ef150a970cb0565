// Stand-in for DOTween (namespace DG.Tweening.Core): the getter and setter delegates a tween uses
// to read and write the value it animates.
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}
