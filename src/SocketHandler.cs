/*
 * Keeps one TCP connection to a configured host and port. CONNECT starts a background thread that
 * connects, splits the stream into non-blank lines and pushes them onto a concurrent queue. Update
 * drains that queue each frame and turns every line into a JSONObject for OnSocketResponse
 * subscribers, so handlers never run on the reader thread. SendData writes straight to the shared
 * stream on the caller's thread, and a heartbeat goes out every five seconds.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// TCP link to the game server: one JSON object a line, UTF-8, both ways. Lines are read on a
/// background thread and raised as OnSocketResponse from Update, on the main thread.
/// </summary>
public class SocketHandler : MonoBehaviour
{
    public static SocketHandler Inst;
    /// <summary>
    /// The event is static, so subscribers stay attached across instances and must unsubscribe
    /// themselves. With no subscribers, Update still dequeues lines and drops them.
    /// </summary>
    public static event Action<JSONObject> OnSocketResponse;

    [Header("Server")]
    public string ServerHost = "127.0.0.1";
    public int ServerPort = 7000;

    public SocketState _socketState = SocketState.Closed;
    public bool isPongReceived;

    private TcpClient client;
    private NetworkStream stream;
    private readonly ConcurrentQueue<string> Received_Lines = new ConcurrentQueue<string>();

    void Awake()
    {
        Inst = this;
    }

    void Start()
    {
        CONNECT();
        InvokeRepeating("SEND_HEART_BEAT", 5f, 5f);
    }

    void Update()
    {
        while (Received_Lines.TryDequeue(out string line))
        {
            if (OnSocketResponse != null)
            {
                OnSocketResponse(new JSONObject(line));
            }
        }
    }

    void OnDestroy()
    {
        CancelInvoke();
        _socketState = SocketState.Closed;
        // Closing the client ends the blocked read on the reader thread, which then logs the error
        // and exits.
        if (client != null) client.Close();
    }

    void CONNECT()
    {
        _socketState = SocketState.Connecting;
        client = new TcpClient();
        Thread reader = new Thread(READ_LINES);
        reader.IsBackground = true;
        reader.Start(client);
    }

    // Background thread: connects, then queues every received line until the link closes.
    void READ_LINES(object tcp)
    {
        TcpClient myClient = (TcpClient)tcp;
        try
        {
            myClient.Connect(ServerHost, ServerPort);
            stream = myClient.GetStream();
            _socketState = SocketState.Running;
            StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Trim() != "") Received_Lines.Enqueue(line);
            }
        }
        catch (Exception e)
        {
            Debug.Log("Socket : " + e.Message);
        }
        // Only the thread of the current client may mark the link Closed, so a thread left over
        // from a replaced client cannot close a newer one.
        if (client == myClient) _socketState = SocketState.Closed;
    }

    public void SendData(JSONObject data)
    {
        if (_socketState != SocketState.Running)
        {
            Debug.Log("Socket not connected, dropped : " + data);
            return;
        }
        // The trailing newline frames each message, matching the line-by-line framing used when
        // reading.
        byte[] bytes = Encoding.UTF8.GetBytes(data.ToString() + "\n");
        try
        {
            stream.Write(bytes, 0, bytes.Length);
        }
        catch (Exception e)
        {
            Debug.Log("Socket : " + e.Message);
            _socketState = SocketState.Closed;
        }
    }

    void SEND_HEART_BEAT()
    {
        // The server answers each hb with hb.
        isPongReceived = false;
        JSONObject hb = new JSONObject();
        hb.AddField("en", "hb");
        hb.AddField("data", "");
        SendData(hb);
    }
}
