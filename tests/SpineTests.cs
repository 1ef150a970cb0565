/*
 * Builds a small skeleton in code and drives it from Lua: posing and resetting bones, swapping
 * skins and attachments, and setting animation mix times. Data returns a fresh SkeletonData on
 * each call, so a test's changes never leak into another test. Lua gets the data object, makes a
 * Skeleton or AnimationStateData from it, and returns values that the C# side checks. Num converts
 * Lua numbers, whatever numeric type comes back, to double for the comparisons.
 */
using System;
using Spine;
using Xunit;

public class SpineTests : EngineTest
{
    /// <summary>root, arm (10 right of root), hand (5 along the arm); slot "body" on the arm shows
    /// "sword", a 4x2 region in the default skin, which skin "gold" has as an 8x2 region.</summary>
    static SkeletonData Data()
    {
        SkeletonData data = new SkeletonData();
        // Arm is placed 10 to the right of root, and hand 5 further along arm, giving hand a local
        // offset of 15 from root.
        BoneData root = new BoneData(0, "root", null), arm = new BoneData(1, "arm", root);
        arm.X = 10;
        data.Bones.Add(root);
        data.Bones.Add(arm);
        data.Bones.Add(new BoneData(2, "hand", arm) { X = 5 });
        data.Slots.Add(new SlotData(0, "body", arm) { AttachmentName = "sword" });
        data.DefaultSkin = new Skin("default");
        // The sword is attached to slot 0, body, in the default skin.
        data.DefaultSkin.SetAttachment(0, "sword", new RegionAttachment("sword") { Width = 4, Height = 2 });
        Skin gold = new Skin("gold");
        gold.SetAttachment(0, "sword", new RegionAttachment("goldsword") { Width = 8, Height = 2 });
        data.Skins.Add(gold);
        data.Animations.Add(new Animation("walk", 1));
        data.Animations.Add(new Animation("run", 1));
        data.IkConstraints.Add(new IkConstraintData("aim"));
        data.TransformConstraints.Add(new TransformConstraintData("follow"));
        data.PathConstraints.Add(new PathConstraintData("track"));
        return data;
    }

    static double Num(object o) { return Convert.ToDouble(o); }

    [Fact]
    public void LuaPosesASkeletonAndTheSetupPoseResetsIt()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Make(data)
                s = Spine.Skeleton.New(data)
                s.X = 100; s.Y = 50; s.ScaleX = -1
                s:UpdateWorldTransform()
                return s:FindBone('hand'), s:FindBoneIndex('hand'), s:FindBone('none'),
                    s:FindIkConstraint('aim'), s:FindTransformConstraint('follow'), s:FindPathConstraint('track')
            end
            function Reset() s:SetBonesToSetupPose(); s:UpdateWorldTransform(); return s:FindBone('hand') end");

        object[] r = lua.CallFunction("Make", Data());
        Bone hand = (Bone)r[0];
        // Hand sits at x 100 - (10 + 5) = 85 and y 50 + 0 = 50.
        Assert.Equal((85f, 50f), (hand.WorldX, hand.WorldY)); // flipped: the arm points left
        // The index 2 matches the order in which the bones were added in Data.
        Assert.Equal(2.0, Num(r[1]));
        Assert.Null(r[2]);
        Assert.Equal(("aim", "follow", "track"), (((IkConstraint)r[3]).Data.Name, ((TransformConstraint)r[4]).Data.Name, ((PathConstraint)r[5]).Data.Name));

        hand.Parent.Rotation = 90;
        hand = (Bone)lua.CallFunction("Reset")[0];
        // The setup pose sets the arm's rotation back to 0, so the hand returns to 85, 50.
        Assert.Equal(0f, hand.Parent.Rotation);
        Assert.Equal((85f, 50f), (hand.WorldX, hand.WorldY));
    }

    [Fact]
    public void SkinsAndAttachmentsFromLuaWithAnErrorForAnUnknownName()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Skins(data)
                local s = Spine.Skeleton.New(data)
                s:UpdateWorldTransform()
                local function width() return select(3, s:GetBounds(0, 0, 0, 0, {})) end
                local x, y, w, h = s:GetBounds(0, 0, 0, 0, {})
                local before = s:GetAttachment('body', 'sword')
                s:SetSkin('gold')
                local widths = { width() }
                s:SetAttachment('body', nil)
                widths[2] = width()
                s:SetSlotsToSetupPose()
                widths[3] = width()
                local _, noSkin = pcall(s.SetSkin, s, 'silver')
                return x, y, w, h, before, table.concat(widths, ','), noSkin
            end");

        object[] r = lua.CallFunction("Skins", Data());
        // The 4x2 sword is centred on the arm at (10, 0), so its bounds start at x 10 - 2 = 8 and
        // y 0 - 1 = -1.
        Assert.Equal(new[] { 8.0, -1, 4, 2 }, new[] { Num(r[0]), Num(r[1]), Num(r[2]), Num(r[3]) });
        Assert.Equal("sword", ((Attachment)r[4]).Name);
        // The widths are 8 for gold's sword, 0 after it is hidden, and 8 again because the setup
        // pose restores the attachment from the current skin.
        Assert.Equal("8,0,8", r[5]); // gold's sword, hidden, setup pose takes the skin's
        // pcall captures the error that SetSkin raises for an unknown skin.
        Assert.Contains("Skin not found: silver", (string)r[6]);
    }

    [Fact]
    public void LuaMixesByNamesAndAnimationsWithTheDefaultForUnsetPairs()
    {
        SkeletonData data = Data();
        Animation walk = data.Animations[0], run = data.Animations[1];
        LuaManager lua = StartLua(@"function Main() end
            function Mix(data, walk, run)
                local m = Spine.AnimationStateData.New(data)
                m.DefaultMix = 0.25
                m:SetMix('walk', 'run', 0.5)
                m:SetMix(run, run, 0.75)
                local ok, err = pcall(m.SetMix, m, 'walk', 'fly', 1)
                return m:GetMix(walk, run), m:GetMix(run, walk), m:GetMix(run, run), ok, err, m.SkeletonData == data
            end");

        object[] r = lua.CallFunction("Mix", data, walk, run);
        // Walk to run uses the mix set by name, 0.5. Run to walk was never set and falls back to
        // the default, 0.25. Run to run was set through the Animation objects, 0.75.
        Assert.Equal(new[] { 0.5, 0.25, 0.75 }, new[] { Num(r[0]), Num(r[1]), Num(r[2]) });
        Assert.False((bool)r[3]);
        Assert.Contains("Animation not found: fly", (string)r[4]);
        // The mix data keeps the very SkeletonData it was created from.
        Assert.True((bool)r[5]);
    }
}
