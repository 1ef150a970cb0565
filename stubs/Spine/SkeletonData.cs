// Stand-in for the Spine runtime (namespace Spine): the setup data of a skeleton (SkeletonData with
// BoneData, SlotData, skins, animations and constraint data) and ExposedList, as Spine.Skeleton and
// Spine.AnimationStateData need them. No file loader here: callers build the data in code, or
// Spine.Unity's SkeletonDataAsset reads it from a JSON export.
using System;
using System.Collections.Generic;

namespace Spine
{
    /// <summary>The runtime's list type; a plain List here.</summary>
    public class ExposedList<T> : List<T>
    {
    }

    public class BoneData
    {
        public readonly int Index;
        public readonly string Name;
        public readonly BoneData Parent;
        public float X, Y, Rotation, ScaleX = 1, ScaleY = 1;

        public BoneData(int index, string name, BoneData parent)
        {
            Index = index;
            Name = name;
            Parent = parent;
        }
    }

    public class SlotData
    {
        public readonly int Index;
        public readonly string Name;
        public readonly BoneData BoneData;
        public float R = 1, G = 1, B = 1, A = 1;
        /// <summary>The attachment shown in the setup pose, looked up by name in the skins; null for none.</summary>
        public string AttachmentName;

        public SlotData(int index, string name, BoneData boneData)
        {
            Index = index;
            Name = name;
            BoneData = boneData;
        }
    }

    public class Animation
    {
        public readonly string Name;
        public float Duration;

        public Animation(string name, float duration)
        {
            Name = name;
            Duration = duration;
        }
    }

    public class IkConstraintData { public readonly string Name; public IkConstraintData(string name) { Name = name; } }

    public class TransformConstraintData { public readonly string Name; public TransformConstraintData(string name) { Name = name; } }

    public class PathConstraintData { public readonly string Name; public PathConstraintData(string name) { Name = name; } }

    public class SkeletonData
    {
        /// <summary>Bones in order, each after its parent; the first is the root.</summary>
        public readonly ExposedList<BoneData> Bones = new ExposedList<BoneData>();
        public readonly ExposedList<SlotData> Slots = new ExposedList<SlotData>();
        public readonly ExposedList<Skin> Skins = new ExposedList<Skin>();
        /// <summary>The skin whose attachments every skeleton can show, whatever skin it wears.</summary>
        public Skin DefaultSkin;
        public readonly ExposedList<Animation> Animations = new ExposedList<Animation>();
        public readonly ExposedList<IkConstraintData> IkConstraints = new ExposedList<IkConstraintData>();
        public readonly ExposedList<TransformConstraintData> TransformConstraints = new ExposedList<TransformConstraintData>();
        public readonly ExposedList<PathConstraintData> PathConstraints = new ExposedList<PathConstraintData>();

        /// <summary>The index of the first item named name, or -1.</summary>
        internal static int IndexOf<T>(List<T> items, string name, Func<T, string> nameOf)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            return items.FindIndex(i => nameOf(i) == name);
        }

        internal static T Find<T>(List<T> items, string name, Func<T, string> nameOf) where T : class
        {
            int i = IndexOf(items, name, nameOf);
            return i < 0 ? null : items[i];
        }

        public Skin FindSkin(string name) { return Find(Skins, name, s => s.Name); }

        /// <summary>The animation named name, or null.</summary>
        public Animation FindAnimation(string name) { return Find(Animations, name, a => a.Name); }
    }
}
