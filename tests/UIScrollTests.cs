/*
 * Tests FoldEx, which lays out a row of cards inside a ScrollRect's content. The row's two ends
 * fold into overlapping, faded cards and the centre stays evenly spaced, and the layout is
 * recomputed whenever the content scrolls. The fixture builds nine 80-wide cards, each with a Text
 * label whose alpha shows the fade. One test lays the row out from Lua and then drags it; the
 * other hides cards, and adds and removes items, with no Lua.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FoldExTests : UITest
{
    readonly GameObject[] cards = new GameObject[9];
    readonly FoldEx fold;
    readonly RectTransform content;

    public FoldExTests()
    {
        GameObject view = Ui("view", canvas, 640, 360, 500, 100, typeof(Image), typeof(ScrollRect));
        content = Ui("content", view, 640, 360, 0, 100).GetComponent<RectTransform>();
        for (int i = 0; i < cards.Length; i++)
        {
            cards[i] = Ui("card" + i, content, 640, 360, 80, 80, typeof(Image));
            Ui("label", cards[i], 640, 360, 80, 20, typeof(Text));
        }
        view.GetComponent<ScrollRect>().content = content;
        fold = view.AddComponent<FoldEx>();
    }

    /// <summary>
    /// Helpers that read card i's local x and its label's alpha.
    /// </summary>
    float X(int i) => cards[i].transform.localPosition.x;
    float Alpha(int i) => cards[i].GetComponentInChildren<Text>().color.a;

    [Fact]
    public void LuaLaysOutAFoldedRowAndScrollingRelaysItOut()
    {
        LuaManager lua = StartLua(@"function Main() end
            changes = 0
            function Lay(fold)
                fold.onValueChanged:AddListener(function() changes = changes + 1 end)
                fold.nScrollNum = 7; fold:UpdateView(); return fold:GetTotalSize(), fold:GetMostLeftPosition().x
            end
            function Changes() return changes end");

        object[] r = lua.CallFunction("Lay", fold);
        // The two values come back from Lua as numbers, so they are converted to double, and the
        // left position is rounded before comparing.
        Assert.Equal(new[] { 596.0, 294.0 }, new[] { Convert.ToDouble(r[0]), Math.Round(Convert.ToDouble(r[1]), 3) });
        // In the middle, the cards are 82 apart; at each end they close to 78 and then 16,
        // stacking the outer cards.
        Assert.Equal(new[] { -346f, -330f, -252f, -170f, -88f, -6f, 76f, 154f, 170f }, Array.ConvertAll(cards, c => c.transform.localPosition.x));
        // Overlapping cards stack toward the centre: card6, the first right of it, is on top.
        Assert.Equal("card6", content.GetChild(content.childCount - 1).name);
        // The outermost cards on both sides are faded to the same alpha, while the centre card is
        // fully opaque.
        Assert.Equal(0.064f, Alpha(0), 4);
        Assert.Equal(0.064f, Alpha(8), 4);
        Assert.Equal(1f, Alpha(4));
        Assert.Equal(640f, content.sizeDelta.x);

        // Once the drag has begun, moving 50 to the left moves the content and lays the cards out again.
        MouseAt(640, 360);
        Mouse(true);
        // The first 20-pixel move starts the drag, and the next 50-pixel move is the one that
        // shifts the content.
        MouseAt(620, 360);
        MouseAt(570, 360);
        Assert.Equal(-50f, content.anchoredPosition.x);
        // Card 0 and card 8 each move +50 against the content's −50, and card 8 is unfolded to
        // full alpha.
        Assert.Equal(new[] { -296f, 220f }, new[] { X(0), X(8) });
        Assert.Equal(1f, Alpha(8));
        Assert.Equal(2.0, Convert.ToDouble(lua.CallFunction("Changes")[0]));
        MouseAt(100, 360);
        Mouse(false);
        // After being released at x = 100, the content rests at −70 rather than where the pointer
        // left it.
        Assert.Equal(-70f, content.anchoredPosition.x);
    }

    [Fact]
    public void FewCardsKeepAFixedGapAndItemsComeAndGo()
    {
        fold.UpdateView();
        for (int i = 5; i < 9; i++) cards[i].SetActive(false);
        fold.UpdateView();
        // Five active cards at a fixed gap of 72 give 4 × 72 + 80 = 368.
        Assert.Equal(368f, fold.GetTotalSize());
        Assert.Equal(new[] { -118f, -46f, 26f, 98f, 170f }, new[] { X(0), X(1), X(2), X(3), X(4) });
        Assert.Equal(1f, Alpha(0));

        fold.DeleteItem(cards[4]);
        GameObject added = Ui("added", content, 640, 360, 80, 80, typeof(Image));
        fold.AddItem(added);
        fold.ePivot = FoldEx.Pivot.Mid;
        fold.UpdateView();
        // The added item takes the leftmost place, and Mid pivot centres the five cards on 0.
        Assert.Equal(new[] { -144f, -72f, 0f, 72f, 144f }, new[] { added.transform.localPosition.x, X(0), X(1), X(2), X(3) });
        // UpdateView and ResetPosition must run without error when there is no ScrollRect.
        fold.scrollRect = null;
        fold.ResetPosition();
        fold.UpdateView();
        Assert.Empty(Debug.errors);
    }
}
