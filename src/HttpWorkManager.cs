/*
 * Runs HTTP requests for Lua callers one at a time. Request only queues a URL with its Lua
 * callback and returns a number. On later frames, Update starts the item at the head of the queue
 * once the previous item is no longer busy. Each item sends a GET, or a POST when a form is set,
 * and polls for completion every 100 ms without a coroutine. It then calls the Lua function with
 * the response text and an empty string, or with an empty string and the error text.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using UnityEngine;
using UnityEngine.Networking;
using System.Threading.Tasks;
using System.Threading;
using LuaInterface;

//不使用协程实现
public class HttpWorkManager : MonoBehaviour
{
    

    /// <summary>
    /// Incremented before use, so the first request returns 1.
    /// </summary>
    private int m_nReqIndex = 0;
    Queue<RequestItem> m_queueRequest = new Queue<RequestItem>();

    private RequestItem m_currentItem = null;

    class RequestItem
    {
        public int nReqIndex;
        public UnityEngine.WWWForm wForm;
        private bool m_isBusy;
        public LuaInterface.LuaFunction luaFunc;
        public string url;
        CancellationTokenSource m_cancellationTokenSource;
        /// <summary>
        /// Seconds, passed to UnityWebRequest.timeout so the request is aborted after 120 s without
        /// completing.
        /// </summary>
        int m_nTimeOut = 120;
        public bool IsBusy()
        {
            return m_isBusy;
        }

        public void Start()
        {
            // No request is sent when luaFunc is null, and the item is not busy.
            if (luaFunc != null)
            {
                m_isBusy = true;
                m_cancellationTokenSource = new CancellationTokenSource();
                __Request(url, wForm, m_cancellationTokenSource.Token);
            }
        }

        public void Stop()
        {
            UnityWebRequest.Delete(url);
            if (m_cancellationTokenSource != null)
                m_cancellationTokenSource.Cancel();
            this.luaFunc = null;
        }

        /// <summary>
        /// Fire-and-forget: Start returns once the request is sent, and the busy flag stays true
        /// until the finally block below clears it.
        /// </summary>
        private async void __Request(string url,WWWForm wForm,CancellationToken cancellationToken)
        {
            UnityWebRequest			webRequest;
            if (wForm != null)
            {
                webRequest = UnityWebRequest.Post(url,wForm);
            }
            else
            {
                webRequest = UnityWebRequest.Get(url);
            }
            
            webRequest.timeout = m_nTimeOut;
            webRequest.SendWebRequest();
            // Cancelling the token through Stop makes Task.Delay throw instead of waiting out the
            // 100 ms.
            while (!webRequest.isDone)
            {
                await Task.Delay(100, cancellationToken);

            }
            try
            {
                // HTTP error statuses and network failures both pass the error as the second Lua
                // argument, with an empty first argument.
                if (webRequest.isHttpError || webRequest.isNetworkError)
                {
                    //客户端发生错误
                    luaFunc.Call("", webRequest.error);
                }
                else
                {
                    //没有发生错误且接收并处理完成
                    luaFunc.Call(webRequest.downloadHandler.text, "");
                }
            }
            finally
            {
                this.luaFunc = null;
                // Once this is false, Update can start the next queued request, even after a Lua error.
                m_isBusy = false;
                webRequest.Dispose();
                m_cancellationTokenSource.Dispose();
            }
        }

        private IEnumerator __Coroutine(string url, UnityEngine.WWWForm wForm)
        {
            UnityWebRequest			webRequest;
            if (wForm != null)
            {
                webRequest = UnityWebRequest.Post(url, wForm);
            }
            else
            {
                webRequest = UnityWebRequest.Get(url);
            }
            float timing = 0f;
            while (!webRequest.isDone)
            {
                timing += Time.deltaTime;
                if (timing > this.m_nTimeOut)
                {
                    if (this.luaFunc != null)
                    {
                        this.luaFunc.Call();
                        this.luaFunc = null;

                    }
                    m_isBusy = false;
                    webRequest.Dispose();
                    yield break;

                }

                yield return null;

            }
            if (string.IsNullOrEmpty(webRequest.error))
            {
                if (this.luaFunc != null)
                {
                    this.luaFunc.Call(webRequest.ToString());

                }


            }
            else
            {
                if (this.luaFunc != null)
                {
                    this.luaFunc.Call();

                }


            }
            this.luaFunc = null;
            m_isBusy = false;
            webRequest.Dispose();
        }

    }

    private static HttpWorkManager _instance = null;

    public static HttpWorkManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<HttpWorkManager>();
        }
        return _instance;
    }

    #region lua

    /// <summary>
    /// Only enqueues the request; sending waits until Update reaches this item on a later frame.
    /// </summary>
    public int Request(string url, LuaInterface.LuaFunction luaFunc)
    {
        m_nReqIndex++;
        RequestItem ri = new RequestItem();
        ri.nReqIndex = m_nReqIndex;
        ri.luaFunc = luaFunc;
        ri.url = url;
        m_queueRequest.Enqueue(ri);
        return m_nReqIndex;
    }



    #endregion

    private void Update()
    {
        if (m_queueRequest.Count == 0)
            return;
        // A busy item blocks the queue. An item whose Start sent nothing is not busy, so the next
        // item is taken on the following frame.
        if (m_currentItem != null && m_currentItem.IsBusy())
            return;
        // At most one item is dequeued and started per frame.
        m_currentItem = m_queueRequest.Dequeue();
        m_currentItem.Start();
    }
}
