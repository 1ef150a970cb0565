/*
 * Shows a paged carousel using only two instances of one template: one sits at midPos showing the
 * current index, and the other waits off to a side. ShowLeft and ShowRight step the index and swap
 * the two instances. The update callback then fills the incoming instance with the new index's
 * data, which tweens from a side slot to midPos while the outgoing instance slides to the opposite
 * side. One Init overload takes C# delegates and the other takes Lua functions, and one of them
 * must run before paging. A flag blocks further paging until the tween ends; horizontal mouse
 * drags can also trigger paging; optional arrow objects are hidden during a slide and afterwards
 * shown according to the index.
 */
using DG.Tweening;
using LuaInterface;
using System;
using UnityEngine;

public class SimplePageView : MonoBehaviour
{
    public GameObject itemTemp;

    /// <summary>
    /// Local positions under this transform: the centre slot, and the two side slots that instances
    /// enter from and leave to.
    /// </summary>
    public Vector3 midPos;
    public Vector3 leftPos;
    public Vector3 rightPos;


    /// <summary>
    /// Set by the Lua Init overload. Each one is called next to its C# counterpart below whenever
    /// both are set.
    /// </summary>
    private LuaInterface.LuaFunction initCallback = null;
    private LuaInterface.LuaFunction updateCallback = null;
    private LuaInterface.LuaFunction onStartCallback = null;
    private LuaInterface.LuaFunction onEndCallback = null;

    public Action<GameObject> initAction = null;
    private Action<int,GameObject> updateAction = null;
    private Action onStartAction = null;
    private Action onEndAction = null;
    
    /// <summary>
    /// 一个物体移动所需时间
    /// </summary>
    public float durationTime = 1;

    /// <summary>
    /// Zero-based index of the page in view, kept between 0 and maxIndex - 1 by the paging methods.
    /// </summary>
    private int curIndex = 0;
    //当前显示图像的id
    private GameObject showingObj = null;
    //下一个缓慢出去的图像的id
    private GameObject movingObj = null;

    //当前显示的图像协程
    private Coroutine showingCoroutine = null;
    //移动图像的协程
    private Coroutine movingCoroutine = null;

    //是否监听鼠标输入
    public bool listenFingerMove = false;

    //是否需要一次性监听用鼠标试别
    public bool passNextFingerJudge = false;

    private Vector3 mouseStartPos = Vector3.zero;
    private Vector3 mouseEndPos = Vector3.zero;

    /// <summary>
    /// Page count. ShowRight stops or wraps at maxIndex - 1, and arrows appear only when the count
    /// is above 1.
    /// </summary>
    private int maxIndex = 1;//一共能显示的个数

    /// <summary>
    /// Minimum horizontal drag, in screen pixels from Input.mousePosition, before a release counts
    /// as a swipe.
    /// </summary>
    public float judgeDis = 100;

    /// <summary>
    /// True from the start of a page tween until onComplete, so ShowLeft and ShowRight ignore any
    /// calls made in between.
    /// </summary>
    private bool onMoving = false;

    //是否循环控制按钮状态
    public GameObject leftArrow=null;
    public GameObject rightArrow = null;
    public bool controlArrowState = false;


    //是否循环显示
    public bool isLoop = false;//关掉后不允许循环显示

    public void SetIsLoop(bool isloop)
    {
        this.isLoop = isloop;
    }

    public void SetIsPassNextFingerJudge(bool isPass)
    {
        this.passNextFingerJudge = isPass;
    }


    public void SetIsControlArrowState(bool isCtrl)
    {
        this.controlArrowState = isCtrl;
    }

    public void SetIsListenFingerMove(bool isListen)
    {
        this.listenFingerMove = isListen;
    }

    public void SetDurationTime(float time)
    {
        this.durationTime = time;
    }

    public void SetJudgeDistance(float dis)
    {
        this.judgeDis = dis;
    }

    public void SetPos(System.Object midpos,System.Object leftpos, System.Object rightpos)
    {
        // Each argument must be a boxed Vector3, otherwise the cast throws InvalidCastException.
        this.midPos = (Vector3)midpos;
        this.leftPos = (Vector3)leftpos;
        this.rightPos = (Vector3)rightpos;
    }

    public void SetMaxIndex(int maxindex)
    {
        this.maxIndex = maxindex;
    }

    /// <summary>
    /// 设置左右切换的箭头
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    public void SetArrows(System.Object left, System.Object right)
    {
        // A null argument keeps the arrow already set. Only Init recomputes controlArrowState, so
        // arrows set later are not managed until SetIsControlArrowState(true) is called.
        if (left != null)
        {
            this.leftArrow = (GameObject)left;
        }

        if (right != null)
        {
            this.rightArrow = (GameObject)right;
        }
    }

    /// <summary>
    /// 立刻刷新当前显示
    /// </summary>
    public void ForceUpdateCurrent()
    {
        // Reruns both update callbacks for curIndex on the instance in view, for example after
        // SwitchCurIndex, then resets the arrows.
        if (this.updateCallback != null)
        {
            this.updateCallback.Call(curIndex, showingObj);
        }

        if (this.updateAction != null)
        {
            this.updateAction(curIndex, showingObj);
        }

        this.ShowArrow();
    }


    public void SwitchCurIndex(int index)
    {
        // Only moves the index; nothing is redrawn until ForceUpdateCurrent or a page change.
        this.curIndex = index;
    }

    public void Init(int startindex,int maxindex,System.Object prefab,Action<GameObject> initact, Action<int, GameObject> update, Action onstart, Action onend)
    {
        // Clears any moving state so that paging works after re-initialising.
        this.onMoving = false;
        this.curIndex = startindex;
        this.maxIndex = maxindex;

        // With a null prefab, the itemTemp already assigned to the field is used.
        if (prefab != null)
        {
            this.itemTemp = (GameObject)prefab;
        }

        this.initAction = initact;
        this.updateAction = update;
        this.onStartAction = onstart;
        this.onEndAction = onend;

        // Each call creates a fresh pair of instances, and Reset destroys them.
        showingObj = GameObject.Instantiate(itemTemp);
        showingObj.transform.SetParent(this.transform);
        showingObj.transform.localPosition = midPos;
        showingObj.transform.localScale = Vector3.one;

        movingObj = GameObject.Instantiate(itemTemp);
        movingObj.transform.SetParent(this.transform);
        movingObj.transform.localPosition = leftPos;
        movingObj.transform.localScale = Vector3.one;


        showingObj.SetActive(true);
        movingObj.SetActive(true);

        // initAction runs only on the instance in view. The parked instance at leftPos gets its
        // data from the update callback when it is paged in.
        if (initAction != null)
        {
            initAction(showingObj);
        }

        if (updateAction != null)
        {
            updateAction(curIndex, showingObj);
        }



        // Arrow management is switched on exactly when both arrows are set, replacing any value
        // from an earlier SetIsControlArrowState.
        controlArrowState = (leftArrow != null && rightArrow != null); 

        this.OnArrowInit();
        this.ShowArrow();
    }

    /// <summary>
    /// Same steps as the delegate overload, but it stores Lua functions; the C# delegates keep
    /// whatever they held before.
    /// </summary>
    public void Init(int startindex, int maxindex, System.Object prefab, LuaInterface.LuaFunction initfunc, LuaInterface.LuaFunction update, LuaInterface.LuaFunction onstart, LuaInterface.LuaFunction onend)
    {
        this.onMoving = false;
        this.curIndex = startindex;
        this.maxIndex = maxindex;

        if (prefab != null)
        {
            this.itemTemp = (GameObject)prefab;
        }

        this.initCallback = initfunc;
        this.updateCallback = update;
        this.onStartCallback = onstart;
        this.onEndCallback = onend;

        showingObj = GameObject.Instantiate(itemTemp);
        showingObj.transform.SetParent(this.transform);
        showingObj.transform.localPosition = midPos;
        showingObj.transform.localScale = Vector3.one;

        movingObj = GameObject.Instantiate(itemTemp);
        movingObj.transform.SetParent(this.transform);
        movingObj.transform.localPosition = leftPos;
        movingObj.transform.localScale = Vector3.one;

        showingObj.SetActive(true);
        movingObj.SetActive(true);

        if (initCallback != null)
        {
            initCallback.Call(showingObj);
        }

        if (updateCallback != null)
        {
            updateCallback.Call(curIndex,showingObj);
        }


        controlArrowState = (leftArrow != null && rightArrow != null);

        this.OnArrowInit();
        this.ShowArrow();
    }

    /// <summary>
    /// 显示出左边 试图停留在右边的那个图像
    /// </summary>
    public void ShowLeft()
    {
        if (this.onMoving)
        {
            return;
        }

        // Wraps from the first page only when looping is on and there are at least two pages. With
        // maxIndex 10, curIndex becomes 10 and the decrement below gives 9.
        if (curIndex == 0)
        {
            if (isLoop && maxIndex > 1)
            {
                curIndex = maxIndex;
            }
            else
            {
                return;
            }

            
        }

        curIndex--;

        // Swapping first lets the update callbacks fill the instance about to slide in, while the
        // old one keeps showing the previous page as it leaves.
        GameObject tempObj = showingObj;
        showingObj = movingObj;
        movingObj = tempObj;

        //回调更新数据
        if (updateCallback != null)
        {
            updateCallback.Call(curIndex, showingObj);
        }

        if (updateAction != null)
        {
            updateAction(curIndex, showingObj);
        }

        if (onStartCallback != null)
        {
            onStartCallback.Call();
        }

        if (onStartAction != null)
        {
            onStartAction();
        }
        this.onMoving = true;

        // The incoming instance jumps to leftPos and tweens to midPos over durationTime seconds.
        // Only this tween calls onComplete; the outgoing move uses the same duration, so both
        // finish together.
        showingObj.transform.localPosition = leftPos;
        DOTween.To(() => leftPos, (pos) => { showingObj.transform.localPosition = pos; }, midPos, durationTime).OnComplete(onComplete);
        movingObj.transform.DOLocalMove(rightPos, durationTime);
        this.HideArrow();
    }


    /// <summary>
    /// 显示出右边 试图停留在左边的那个图像
    /// </summary>
    public void ShowRight()
    {
        if (this.onMoving)
        {
            return;
        }

        // Wraps from the last page to the first: curIndex is set to -1 so the increment below
        // gives 0.
        if (curIndex == maxIndex - 1)
        {

            if (isLoop && maxIndex > 1)
            {
                curIndex = -1;
            }
            else
            {
                return;
            }
        }

        curIndex++;

        GameObject tempObj = showingObj;
        showingObj = movingObj;
        movingObj = tempObj;

        //回调更新数据
        if (updateCallback != null)
        {
            updateCallback.Call(curIndex, showingObj);
        }

        if (updateAction != null)
        {
            updateAction(curIndex, showingObj);
        }

        if (onStartCallback != null)
        {
            onStartCallback.Call();
        }

        if (onStartAction != null)
        {
            onStartAction();
        }
        this.onMoving = true;

        // Mirror of ShowLeft: the new page enters from rightPos and the old instance leaves toward
        // leftPos.
        showingObj.transform.localPosition = rightPos;
        DOTween.To(() => rightPos, (pos) => { showingObj.transform.localPosition = pos; }, midPos, durationTime).OnComplete(onComplete);
        movingObj.transform.DOLocalMove(leftPos, durationTime);

        this.HideArrow();
    }

    /// <summary>
    /// Destroys both instances; Init must run again to create a new pair.
    /// </summary>
    public void Reset()
    {
        Destroy(showingObj);
        Destroy(movingObj);

        showingObj = null;
        movingObj = null;
    }


    /// <summary>
    /// Runs when the incoming tween finishes. The end callbacks run first, then paging is allowed
    /// again and the arrows are updated for the new index.
    /// </summary>
    private void onComplete()
    {
        if (onEndCallback != null)
        {
            onEndCallback.Call();
        }

        if (onEndAction != null)
        {
            onEndAction();
        }
        
        this.onMoving = false;
        this.ShowArrow();
    }

    /// <summary>
    /// 扫描当前鼠标拖动方向 是向左还是向右
    /// </summary>
    private void CheckMouseMove()
    {
        // Positive when the finger moved right. With judgeDis 100, a press at x 500 and a release
        // at x 350 give -150, so ShowRight runs. A move of 100 or less in either direction does
        // nothing.
        float v = mouseEndPos.x - mouseStartPos.x;
        if (v < -judgeDis)
        {
            //手指从右向左滑动为 向右滑动
            this.ShowRight();
        }

        if (v > judgeDis)
        {
            //手指从左向右滑动为 向左滑动
            this.ShowLeft();
        }

        mouseEndPos = Vector3.zero;
        mouseStartPos = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        if (listenFingerMove)
        {
            // Returning here skips the release check for this frame, so only the press is recorded
            // in that frame.
            if (Input.GetMouseButtonDown(0))
            {
                mouseStartPos = Input.mousePosition;
                return;
            }

            if (Input.GetMouseButtonUp(0))
            {
                // Skips exactly one release, then clears itself; the next press overwrites the
                // stored start position.
                if (passNextFingerJudge)
                {
                    passNextFingerJudge = false;
                    return;
                }
                mouseEndPos = Input.mousePosition;
                this.CheckMouseMove();
            }
        }

    }

    private void OnArrowInit()
    {
        if (controlArrowState)
        {
            // Both arrows appear only for two or more pages; ShowArrow then narrows them down by
            // index.
            leftArrow.SetActive(maxIndex > 1);
            rightArrow.SetActive(maxIndex > 1);
        }
        
    }

    private void HideArrow()
    {
        if (controlArrowState)
        {
            // Hidden during a slide; onComplete shows them again.
            leftArrow.SetActive(false);
            rightArrow.SetActive(false);
        }
        
    }

    private void ShowArrow()
    {
        if (controlArrowState)
        {
            // Arrows follow the index regardless of isLoop. With maxIndex 10, index 0 hides the
            // left arrow and index 9 hides the right one.
            leftArrow.SetActive((maxIndex > 1)&&(curIndex>0));
            rightArrow.SetActive((maxIndex > 1) && (curIndex < maxIndex-1));
        }
    }
}
