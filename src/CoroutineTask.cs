/*
 * Wraps a Unity coroutine so it can be paused, stopped and queried, and schedules a callback after
 * a number of frames. Both kinds run a private wrapper enumerator on the GameManager instance's
 * MonoBehaviour. The wrapper steps the user enumerator, or counts frames, while m_running holds.
 * m_wrapper keeps the started enumerator so Stop can end it, and the public methods and the
 * wrappers share the m_running, m_paused and m_stopped flags.
 */
using LuaInterface;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CoroutineTask
{

    //原始的携程参数
    private IEnumerator m_coroutine;
    private IEnumerator m_wrapper;
    private Action m_cb;
    private bool m_running;
    private bool m_paused;
    private bool m_stopped;
    private int m_count;
    private int m_maxCount;

    /// <summary>
    /// Returns null for a null enumerator; with bAutoStart false the caller must call Start later.
    /// </summary>
    public static CoroutineTask StartCoroutine(IEnumerator c, bool bAutoStart = true)
    {
        if (c == null)
        {
            return null;
        }
        CoroutineTask coroutine = new CoroutineTask(c);
        if (bAutoStart)
        {
            coroutine.Start();
        }
        return coroutine;
    }

    /// <summary>
    /// The task starts at once. With frames = 1 the callback runs on the next frame; with frames =
    /// 0 it runs inside StartWaitForFrames, since Unity steps a new coroutine to its first yield
    /// immediately.
    /// </summary>
    public static CoroutineTask WaitForFrames(Action cb, int frames = 1)
    {
        CoroutineTask coroutine = new CoroutineTask(cb)
        {
            m_count = 0,
            m_maxCount = frames
        };
        coroutine.StartWaitForFrames();
        return coroutine;
    }


    //判断携程是否在跑
    public bool IsRunning()
    {
        return m_running;
    }

    //判断携程是否暂停
    public bool IsPaused()
    {
        return m_paused;
    }


    //停止携程
    public void Stop()
    {
        // Stops the wrapper at once, so neither the enumerator nor a waiting callback runs again.
        m_stopped = true;
        m_running = false;
        __StopCoroutine();
    }

    //设置携程暂停状态
    public void SetPauseStatus(bool value)
    {
        m_paused = value;
    }

    //开始携程
    public void Start()
    {
        if (IsRunning())
        {
            return;
        }

        m_running = true;

        GameManager.GetInstance().StartCoroutine(m_wrapper = __CallWrapper());
    }
    public void StartWaitForFrames()
    {
        if (IsRunning())
        {
            return;
        }

        m_running = true;

        GameManager.GetInstance().StartCoroutine(m_wrapper = __WaitForFramesWrapper());
    }

    // coroutine逻辑
    private IEnumerator __CallWrapper()
    {
        // The wrapped enumerator takes its first step one frame after Start.
        yield return null;
        IEnumerator e = m_coroutine;
        while (m_running)
        {
            // While paused, the wrapper yields one frame at a time without advancing the
            // enumerator.
            if (m_paused)
                yield return null;
            else
            if (e != null && e.MoveNext())
            {
                // Yielding Current upward lets Unity honour the inner enumerator's yield
                // instructions, such as waits.
                yield return e.Current;
            }
            else
            {
                m_running = false;
            }

        }
        __StopCoroutine();
    }
    private IEnumerator __WaitForFramesWrapper()
    {
        while (m_maxCount > m_count)
        {
            ++m_count;
            // Frames are counted whatever the pause flag says.
            yield return null;
        }
        m_running = false;
        if (m_cb != null)
        {
            m_cb.Invoke();
        }
        __StopCoroutine();
    }

    private CoroutineTask(IEnumerator c)
    {
        m_coroutine = c;
        m_running = false;
        m_paused = false;
        m_stopped = false;

    }
    private CoroutineTask(Action cb)
    {
        m_cb = cb;
        m_running = false;
        m_paused = false;
        m_stopped = false;

    }

    //停止携程
    private void __StopCoroutine()
    {
        // Acts only after Stop; a wrapper that ran to its end has already finished.
        if (!m_stopped || m_wrapper == null)
        {
            return;
        }
        GameManager.GetInstance().StopCoroutine(m_wrapper);

    }


}
