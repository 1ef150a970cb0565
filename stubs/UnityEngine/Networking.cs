// Stand-in for Unity's UnityEngine.Networking (UnityWebRequest, UnityWebRequestAsyncOperation,
// DownloadHandler) and UnityEngine.WWWForm: real HTTP requests through System.Net.Http.HttpClient.
// The request resumes on the SynchronizationContext it was sent from (the engine's, inside
// Engine.Frame), so isDone, error and the body change on the main thread during a frame, as in Unity.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    // A POST form. No caller adds fields, so it goes out as an empty urlencoded form.
    public class WWWForm { }
}

namespace UnityEngine.Networking
{
    // Keeps the response body.
    public class DownloadHandler
    {
        internal byte[] m_data;
        public string text => m_data == null ? null : Encoding.UTF8.GetString(m_data);
    }

    // Yielded from a coroutine, it waits until the request is done (AsyncOperation).
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal void Done() => Complete();
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        readonly string m_url;
        readonly HttpMethod m_method;
        readonly HttpContent m_content;
        readonly CancellationTokenSource m_abort = new CancellationTokenSource();
        UnityWebRequestAsyncOperation m_operation;
        long m_code;

        // Seconds; 0 waits for ever.
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool isDone { get; private set; }
        // The server could not be reached, or the request timed out or was aborted.
        public bool isNetworkError { get; private set; }
        public bool isHttpError => m_code >= 400;
        public string error { get; private set; }

        UnityWebRequest(string url, HttpMethod method, HttpContent content, DownloadHandler downloadHandler)
        {
            m_url = url;
            m_method = method;
            m_content = content;
            this.downloadHandler = downloadHandler;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, HttpMethod.Get, null, new DownloadHandler());
        public static UnityWebRequest Post(string uri, WWWForm form) =>
            new UnityWebRequest(uri, HttpMethod.Post, new FormUrlEncodedContent(new KeyValuePair<string, string>[0]), new DownloadHandler());
        // Made, not sent: the caller sends it.
        public static UnityWebRequest Delete(string uri) => new UnityWebRequest(uri, HttpMethod.Delete, null, null);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent");
            m_operation = new UnityWebRequestAsyncOperation();
            Run();
            return m_operation;
        }

        async void Run()
        {
            using var cts = CancellationTokenSource.CreateLinkedTokenSource(m_abort.Token);
            if (timeout > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeout));
            try
            {
                using var request = new HttpRequestMessage(m_method, m_url) { Content = m_content };
                using HttpResponseMessage response = await s_client.SendAsync(request, cts.Token);
                m_code = (long)response.StatusCode;
                byte[] body = await response.Content.ReadAsByteArrayAsync(cts.Token);
                if (downloadHandler != null) downloadHandler.m_data = body;
                if (isHttpError) error = "HTTP/" + response.Version + " " + m_code + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = m_abort.IsCancellationRequested ? "Request aborted"
                    : cts.IsCancellationRequested ? "Request timeout" : e.GetBaseException().Message;
            }
            isDone = true;
            m_operation.Done();
        }

        // Aborts a request still running.
        public void Dispose() => m_abort.Cancel();
    }
}
