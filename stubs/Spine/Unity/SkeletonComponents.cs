// Stand-in for the Spine runtime's Unity layer (namespace Spine.Unity): the skeleton components and
// the delegates that DelegateFactory registers, with the types those signatures name.
namespace Spine.Unity
{
    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);

    public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

    public interface ISkeletonAnimation
    {
    }

    public class SkeletonRendererInstruction
    {
    }

    public class MeshGeneratorBuffers
    {
    }

    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic
    {
        public delegate void SkeletonRendererDelegate(SkeletonGraphic skeletonGraphic);
    }

    public class SkeletonRenderer : UnityEngine.MonoBehaviour
    {
        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);

        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
    }
}
