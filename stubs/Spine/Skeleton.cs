// Stand-in for the Spine runtime (namespace Spine): a posed instance of a SkeletonData - Skeleton
// with its bones (local pose, world transform), slots (colour, attachment), skins, region
// attachments and the constraints it finds by name - as Spine_SkeletonWrap calls it. Constraints
// are looked up only: nothing calls into them, so they carry their data and solve nothing.
using System;
using System.Collections.Generic;

namespace Spine
{
    public interface IUpdatable
    {
        void Update();
    }

    public class Bone : IUpdatable
    {
        public readonly BoneData Data;
        public readonly Skeleton Skeleton;
        public readonly Bone Parent;
        /// <summary>The local pose, relative to the parent bone.</summary>
        public float X, Y, Rotation, ScaleX, ScaleY;
        /// <summary>The world transform: world = (A*x + B*y + WorldX, C*x + D*y + WorldY) for a point in bone space.</summary>
        public float A, B, C, D, WorldX, WorldY;

        internal Bone(BoneData data, Skeleton skeleton, Bone parent)
        {
            Data = data;
            Skeleton = skeleton;
            Parent = parent;
        }

        public void Update() { UpdateWorldTransform(); }

        public void SetToSetupPose()
        {
            X = Data.X;
            Y = Data.Y;
            Rotation = Data.Rotation;
            ScaleX = Data.ScaleX;
            ScaleY = Data.ScaleY;
        }

        /// <summary>Composes the local pose (degrees, counter-clockwise) with the parent's world
        /// transform, or for the root with the skeleton's position and scale.</summary>
        public void UpdateWorldTransform()
        {
            float pa, pb, pc, pd, px, py;
            if (Parent != null)
            {
                pa = Parent.A; pb = Parent.B; pc = Parent.C; pd = Parent.D; px = Parent.WorldX; py = Parent.WorldY;
            }
            else
            {
                Skeleton.RootFrame(out pa, out pb, out pc, out pd, out px, out py);
            }
            double r = Rotation * Math.PI / 180;
            float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
            float la = cos * ScaleX, lb = -sin * ScaleY, lc = sin * ScaleX, ld = cos * ScaleY;
            A = pa * la + pb * lc;
            B = pa * lb + pb * ld;
            C = pc * la + pd * lc;
            D = pc * lb + pd * ld;
            WorldX = pa * X + pb * Y + px;
            WorldY = pc * X + pd * Y + py;
        }
    }

    public class Slot
    {
        public readonly SlotData Data;
        public readonly Bone Bone;
        public float R, G, B, A;
        public Attachment Attachment;

        internal Slot(SlotData data, Bone bone)
        {
            Data = data;
            Bone = bone;
        }

        public void SetToSetupPose()
        {
            R = Data.R;
            G = Data.G;
            B = Data.B;
            A = Data.A;
            Attachment = Data.AttachmentName == null ? null : Bone.Skeleton.GetAttachment(Data.Index, Data.AttachmentName);
        }
    }

    public abstract class Attachment
    {
        public readonly string Name;

        protected Attachment(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            Name = name;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>A rectangle of Width x Height centred at (X, Y) in its bone's space, turned by Rotation degrees.</summary>
    public class RegionAttachment : Attachment
    {
        public float X, Y, Rotation, Width, Height;

        public RegionAttachment(string name) : base(name)
        {
        }

        /// <summary>Writes the four corners' world x, y into worldVertices from offset on.</summary>
        public void ComputeWorldVertices(Bone bone, float[] worldVertices, int offset)
        {
            double r = Rotation * Math.PI / 180;
            float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r), w = Width / 2, h = Height / 2;
            float[] corners = { -w, -h, w, -h, w, h, -w, h };
            for (int i = 0; i < 8; i += 2)
            {
                float lx = X + cos * corners[i] - sin * corners[i + 1], ly = Y + sin * corners[i] + cos * corners[i + 1];
                worldVertices[offset + i] = bone.A * lx + bone.B * ly + bone.WorldX;
                worldVertices[offset + i + 1] = bone.C * lx + bone.D * ly + bone.WorldY;
            }
        }
    }

    /// <summary>Attachments by slot index and name.</summary>
    public class Skin
    {
        public readonly string Name;
        readonly Dictionary<(int, string), Attachment> attachments = new Dictionary<(int, string), Attachment>();

        public Skin(string name)
        {
            Name = name;
        }

        public void SetAttachment(int slotIndex, string name, Attachment attachment) { attachments[(slotIndex, name)] = attachment; }

        /// <summary>The attachment, or null.</summary>
        public Attachment GetAttachment(int slotIndex, string name)
        {
            Attachment a;
            return attachments.TryGetValue((slotIndex, name), out a) ? a : null;
        }

        /// <summary>Each slot that shows an attachment of oldSkin gets this skin's one of the same name, if any.</summary>
        internal void AttachAll(Skeleton skeleton, Skin oldSkin)
        {
            foreach (KeyValuePair<(int, string), Attachment> e in oldSkin.attachments)
            {
                Slot slot = skeleton.Slots[e.Key.Item1];
                Attachment a = GetAttachment(e.Key.Item1, e.Key.Item2);
                if (slot.Attachment == e.Value && a != null)
                {
                    slot.Attachment = a;
                }
            }
        }
    }

    public class IkConstraint { public readonly IkConstraintData Data; internal IkConstraint(IkConstraintData data) { Data = data; } }

    public class TransformConstraint { public readonly TransformConstraintData Data; internal TransformConstraint(TransformConstraintData data) { Data = data; } }

    public class PathConstraint { public readonly PathConstraintData Data; internal PathConstraint(PathConstraintData data) { Data = data; } }

    public class Skeleton
    {
        public readonly SkeletonData Data;
        public readonly ExposedList<Bone> Bones = new ExposedList<Bone>();
        /// <summary>What UpdateWorldTransform updates, in order: every bone after its parent.</summary>
        public readonly ExposedList<IUpdatable> UpdateCacheList = new ExposedList<IUpdatable>();
        public readonly ExposedList<Slot> Slots = new ExposedList<Slot>();
        public readonly ExposedList<Slot> DrawOrder = new ExposedList<Slot>();
        public readonly ExposedList<IkConstraint> IkConstraints = new ExposedList<IkConstraint>();
        public readonly ExposedList<PathConstraint> PathConstraints = new ExposedList<PathConstraint>();
        public readonly ExposedList<TransformConstraint> TransformConstraints = new ExposedList<TransformConstraint>();
        public float R = 1, G = 1, B = 1, A = 1, Time, X, Y, ScaleX = 1, ScaleY = 1;
        Skin skin;
        Bone parentBone;

        /// <summary>A skeleton of data's bones, slots and constraints, in the setup pose.</summary>
        public Skeleton(SkeletonData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            Data = data;
            foreach (BoneData b in data.Bones)
            {
                Bones.Add(new Bone(b, this, b.Parent == null ? null : Bones[b.Parent.Index]));
            }
            foreach (SlotData s in data.Slots)
            {
                Slots.Add(new Slot(s, Bones[s.BoneData.Index]));
            }
            foreach (IkConstraintData c in data.IkConstraints) IkConstraints.Add(new IkConstraint(c));
            foreach (TransformConstraintData c in data.TransformConstraints) TransformConstraints.Add(new TransformConstraint(c));
            foreach (PathConstraintData c in data.PathConstraints) PathConstraints.Add(new PathConstraint(c));
            UpdateCache();
            SetToSetupPose();
        }

        public Bone RootBone { get { return Bones.Count == 0 ? null : Bones[0]; } }

        /// <summary>Setting the skin is SetSkin.</summary>
        public Skin Skin { get { return skin; } set { SetSkin(value); } }

        public void UpdateCache()
        {
            UpdateCacheList.Clear();
            foreach (Bone b in Bones)
            {
                Cache(b);
            }
        }

        void Cache(Bone b)
        {
            if (b == null || UpdateCacheList.Contains(b))
            {
                return;
            }
            Cache(b.Parent);
            UpdateCacheList.Add(b);
        }

        public void UpdateWorldTransform() { UpdateWorldTransform(null); }

        /// <summary>Updates every bone's world transform; the root hangs from parent (a bone of another
        /// skeleton, say) when it is given, else from the skeleton's position and scale alone.</summary>
        public void UpdateWorldTransform(Bone parent)
        {
            parentBone = parent;
            foreach (IUpdatable u in UpdateCacheList)
            {
                u.Update();
            }
        }

        /// <summary>The transform the root bone's local pose is composed with: the skeleton's scale,
        /// then its position, inside the parent bone of the last UpdateWorldTransform if any.</summary>
        internal void RootFrame(out float pa, out float pb, out float pc, out float pd, out float px, out float py)
        {
            Bone p = parentBone;
            if (p == null)
            {
                pa = ScaleX; pb = 0; pc = 0; pd = ScaleY; px = X; py = Y;
                return;
            }
            pa = p.A * ScaleX; pb = p.B * ScaleY; pc = p.C * ScaleX; pd = p.D * ScaleY;
            px = p.A * X + p.B * Y + p.WorldX;
            py = p.C * X + p.D * Y + p.WorldY;
        }

        public void SetToSetupPose()
        {
            SetBonesToSetupPose();
            SetSlotsToSetupPose();
        }

        public void SetBonesToSetupPose()
        {
            foreach (Bone b in Bones)
            {
                b.SetToSetupPose();
            }
        }

        /// <summary>Slots get their setup colour and attachment, and the draw order its setup order.</summary>
        public void SetSlotsToSetupPose()
        {
            DrawOrder.Clear();
            DrawOrder.AddRange(Slots);
            foreach (Slot s in Slots)
            {
                s.SetToSetupPose();
            }
        }

        /// <summary>The bone named boneName, or null.</summary>
        public Bone FindBone(string boneName) { return SkeletonData.Find(Bones, boneName, b => b.Data.Name); }

        /// <summary>The bone's index, or -1.</summary>
        public int FindBoneIndex(string boneName) { return SkeletonData.IndexOf(Bones, boneName, b => b.Data.Name); }

        public Slot FindSlot(string slotName) { return SkeletonData.Find(Slots, slotName, s => s.Data.Name); }

        public int FindSlotIndex(string slotName) { return SkeletonData.IndexOf(Slots, slotName, s => s.Data.Name); }

        public IkConstraint FindIkConstraint(string name) { return SkeletonData.Find(IkConstraints, name, c => c.Data.Name); }

        public TransformConstraint FindTransformConstraint(string name) { return SkeletonData.Find(TransformConstraints, name, c => c.Data.Name); }

        public PathConstraint FindPathConstraint(string name) { return SkeletonData.Find(PathConstraints, name, c => c.Data.Name); }

        /// <summary>The data's skin of that name; an unknown name is an error.</summary>
        public void SetSkin(string skinName)
        {
            Skin s = Data.FindSkin(skinName);
            if (s == null)
            {
                throw new ArgumentException("Skin not found: " + skinName);
            }
            SetSkin(s);
        }

        /// <summary>Slots showing the old skin's attachments switch to the new skin's of the same
        /// name; without an old skin, slots get the new skin's setup attachments.</summary>
        public void SetSkin(Skin newSkin)
        {
            if (newSkin == skin)
            {
                return;
            }
            if (newSkin != null && skin != null)
            {
                newSkin.AttachAll(this, skin);
            }
            else if (newSkin != null)
            {
                foreach (Slot s in Slots)
                {
                    Attachment a = s.Data.AttachmentName == null ? null : newSkin.GetAttachment(s.Data.Index, s.Data.AttachmentName);
                    if (a != null)
                    {
                        s.Attachment = a;
                    }
                }
            }
            skin = newSkin;
        }

        public Attachment GetAttachment(string slotName, string attachmentName) { return GetAttachment(FindSlotIndex(slotName), attachmentName); }

        /// <summary>The attachment from the skin, else from the data's default skin; null when neither has it.</summary>
        public Attachment GetAttachment(int slotIndex, string attachmentName)
        {
            Attachment a = skin == null ? null : skin.GetAttachment(slotIndex, attachmentName);
            if (a == null && Data.DefaultSkin != null)
            {
                a = Data.DefaultSkin.GetAttachment(slotIndex, attachmentName);
            }
            return a;
        }

        /// <summary>Shows the named attachment in the slot (none for a null name); an unknown slot or
        /// attachment is an error.</summary>
        public void SetAttachment(string slotName, string attachmentName)
        {
            int i = FindSlotIndex(slotName);
            if (i < 0)
            {
                throw new ArgumentException("Slot not found: " + slotName);
            }
            Attachment a = null;
            if (attachmentName != null)
            {
                a = GetAttachment(i, attachmentName);
                if (a == null)
                {
                    throw new ArgumentException("Attachment not found: " + attachmentName + ", for slot: " + slotName);
                }
            }
            Slots[i].Attachment = a;
        }

        public void Update(float delta) { Time += delta; }

        /// <summary>The box around the region attachments shown, in world space (all 0 when none is
        /// shown). vertexBuffer is scratch space, replaced by a larger one when too small.</summary>
        public void GetBounds(out float x, out float y, out float width, out float height, ref float[] vertexBuffer)
        {
            if (vertexBuffer == null || vertexBuffer.Length < 8)
            {
                vertexBuffer = new float[8];
            }
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (Slot s in DrawOrder)
            {
                RegionAttachment region = s.Attachment as RegionAttachment;
                if (region == null)
                {
                    continue;
                }
                region.ComputeWorldVertices(s.Bone, vertexBuffer, 0);
                for (int i = 0; i < 8; i += 2)
                {
                    minX = Math.Min(minX, vertexBuffer[i]);
                    maxX = Math.Max(maxX, vertexBuffer[i]);
                    minY = Math.Min(minY, vertexBuffer[i + 1]);
                    maxY = Math.Max(maxY, vertexBuffer[i + 1]);
                }
            }
            if (minX > maxX)
            {
                x = y = width = height = 0;
                return;
            }
            x = minX;
            y = minY;
            width = maxX - minX;
            height = maxY - minY;
        }
    }
}
