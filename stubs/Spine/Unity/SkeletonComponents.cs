// Stand-in for the Spine runtime's Unity layer (namespace Spine.Unity): the skeleton components and
// the delegates that DelegateFactory registers, with the types those signatures name;
// SkeletonDataAsset reads a skeleton JSON export's bones, slots and animations (name and length;
// no attachments, no atlas), and SkeletonGraphic holds a skeleton and its animation state.
using System.Text.Json;

namespace Spine.Unity
{
    public class AtlasAssetBase : UnityEngine.Object
    {
    }

    public class SkeletonDataAsset : UnityEngine.Object
    {
        public UnityEngine.TextAsset skeletonJSON;
        SkeletonData skeletonData;
        AnimationStateData stateData;

        public static SkeletonDataAsset CreateRuntimeInstance(UnityEngine.TextAsset skeletonDataFile, AtlasAssetBase atlasAsset, bool initialize, float scale = 0.01f)
        {
            var asset = new SkeletonDataAsset { skeletonJSON = skeletonDataFile };
            if (initialize)
            {
                asset.GetSkeletonData(true);
            }
            return asset;
        }

        public SkeletonData GetSkeletonData(bool quiet)
        {
            if (skeletonData != null)
            {
                return skeletonData;
            }
            var data = new SkeletonData();
            using (JsonDocument doc = JsonDocument.Parse(skeletonJSON.bytes))
            {
                JsonElement root = doc.RootElement, list;
                if (root.TryGetProperty("bones", out list))
                {
                    foreach (JsonElement b in list.EnumerateArray())
                    {
                        BoneData parent = b.TryGetProperty("parent", out JsonElement p) ? data.Bones.Find(x => x.Name == p.GetString()) : null;
                        var bone = new BoneData(data.Bones.Count, b.GetProperty("name").GetString(), parent)
                        {
                            X = Number(b, "x", 0), Y = Number(b, "y", 0), Rotation = Number(b, "rotation", 0),
                            ScaleX = Number(b, "scaleX", 1), ScaleY = Number(b, "scaleY", 1),
                        };
                        data.Bones.Add(bone);
                    }
                }
                if (root.TryGetProperty("slots", out list))
                {
                    foreach (JsonElement sl in list.EnumerateArray())
                    {
                        string bone = sl.GetProperty("bone").GetString();
                        var slot = new SlotData(data.Slots.Count, sl.GetProperty("name").GetString(), data.Bones.Find(x => x.Name == bone));
                        slot.AttachmentName = sl.TryGetProperty("attachment", out JsonElement a) ? a.GetString() : null;
                        data.Slots.Add(slot);
                    }
                }
                if (root.TryGetProperty("animations", out list))
                {
                    foreach (JsonProperty a in list.EnumerateObject())
                    {
                        data.Animations.Add(new Animation(a.Name, LastTime(a.Value)));
                    }
                }
            }
            return skeletonData = data;
        }

        public AnimationStateData GetAnimationStateData()
        {
            return stateData ?? (stateData = new AnimationStateData(GetSkeletonData(false)));
        }

        static float Number(JsonElement e, string name, float otherwise)
        {
            return e.TryGetProperty(name, out JsonElement v) ? v.GetSingle() : otherwise;
        }

        // An animation lasts until its last key: the largest "time" among its timelines.
        static float LastTime(JsonElement e)
        {
            float t = 0;
            if (e.ValueKind == JsonValueKind.Object)
            {
                foreach (JsonProperty p in e.EnumerateObject())
                {
                    t = System.Math.Max(t, p.Name == "time" && p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetSingle() : LastTime(p.Value));
                }
            }
            else if (e.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement i in e.EnumerateArray())
                {
                    t = System.Math.Max(t, LastTime(i));
                }
            }
            return t;
        }
    }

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

        public SkeletonDataAsset skeletonDataAsset;
        public Skeleton Skeleton { get; private set; }
        public AnimationState AnimationState { get; private set; }

        /// <summary>Builds the skeleton and its animation state from skeletonDataAsset.</summary>
        public void Initialize(bool overwrite)
        {
            if (Skeleton != null && !overwrite || skeletonDataAsset == null)
            {
                return;
            }
            Skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(false));
            AnimationState = new AnimationState(skeletonDataAsset.GetAnimationStateData());
        }
    }

    public class SkeletonRenderer : UnityEngine.MonoBehaviour
    {
        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);

        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
    }
}
