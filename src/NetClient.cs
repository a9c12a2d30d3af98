/*
 * Runs a TCP client that exchanges protobuf messages framed as a 2-byte length, a 2-byte message
 * id and the body, both shorts written with BitConverter in machine byte order. ConnectAsync stops
 * the previous connection on a background delegate, and OnCloseOver then starts three threads: one
 * opens the socket and posts connected or disconnected notices, one reads bytes and cuts them into
 * frames, and one only logs when the other two have stopped. Decoded messages go into a queue
 * guarded by messageLock, and OnFixedUpdate hands them to GetMessage subscribers. The shared close
 * flag ends every loop, and OnCloseOver resets it before the threads start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using echoserver.Tool;
using Google.Protobuf;
using SelveNo;

public class NetClient : ConnectionDelegate, IFixedUpdate
{
    #region 个人扩展

    /// <summary>
    /// Read by the connect thread and put into every notice; CloseAsync sets both from the
    /// ConnectAsync arguments only after the old threads have stopped.
    /// </summary>
    public string serviceIp;
    public int servicePort;
    private static NetClient instance = null;
    public static NetClient Instance
    {
        // Creates the shared instance on first access; all later calls return the same object.
        get { return instance ?? (instance = new NetClient()); }
    }

    #endregion
    #region 会调用的线程
    Socket socket;
    /// <summary>
    /// Setting this true makes the connect, receive and daemon loops finish their current pass and
    /// exit.
    /// </summary>
    bool close = false;
    Thread connectThread;
    Thread analysisDataThread;
    Thread daemonThread;
    #endregion

    #region 开启守护线程

    /// <summary>
    /// Checks every 5 seconds and logs an error for each worker thread it finds stopped; it does
    /// not restart them, and it exits once close is set.
    /// </summary>
    private void DeamonThread(object obj)
    {
        while (!close)
        {
            if (analysisDataThread.ThreadState == ThreadState.Stopped)
            {
                Debug.LogError("analysis data thread have stop");
            }
            if (connectThread.ThreadState == ThreadState.Stopped)
            {
                Debug.LogError("connect thread have stop");
            }
            Thread.Sleep(5000);
        }
    }

    #endregion
    
    /// <summary>
    /// Ignored while a close is running; otherwise the old connection is torn down first and
    /// OnCloseOver starts new threads for the new address.
    /// </summary>
    public void ConnectAsync(string ip, int port)
    {
        if (IsClosing) return;

        CloseAsync(OnCloseOver, ip, port);
    }

    /// <summary>
    /// True from the start of CloseAsync until OnCloseOver has started the new threads;
    /// ConnectAsync and Send both do nothing while it is set.
    /// </summary>
    bool IsClosing = false;

    void OnCloseOver(IAsyncResult ar)
    {
        Debug.Log(" close netclient sucess");
        // AsyncState is the closeDel action that CloseAsync passed as state, so EndInvoke
        // completes that call and rethrows anything it threw.
        var call = ar.AsyncState as Action;
        call.EndInvoke(ar);
        // Must be cleared before the threads start, or each loop would see close still set and
        // exit at once.
        close = false;
        //再次开启连接线程
        connectThread = new Thread(ConnectToServer);

        connectThread.Name = "connect";
        connectThread.Start();
        Debug.Log("start conect thread");
        //再次开启解析线程
        analysisDataThread = new Thread(ReceiveData);

        analysisDataThread.Name = "analysisData";
        analysisDataThread.Start();
        Debug.Log("start analysis thread");
        //开启守护线程
        daemonThread = new Thread(DeamonThread);

        daemonThread.Name = "daemon";
        daemonThread.Start();
        IsClosing = false;
    }

    /// <summary>
    /// Tells listeners the peer ended the connection, tagged with the address in use.
    /// </summary>
    private void BoradCastShutdownMsg()
    {
        var clientMsg = new ClientInnerMsg(OPCODE_GAME.MsgConnectShutdown);
        clientMsg.Put("serverIp", serviceIp);
        clientMsg.Put("serverPort", servicePort);

        Singleton<MessageDispatcher>.Instance.DispatchAsyncMessage(clientMsg);
    }



    /// <summary>
    /// Appends up to 10000 bytes at offset in receiveBuffer and advances offset by the count. It
    /// returns false on a socket exception or when the peer has closed; the latter also sets close
    /// and broadcasts the shutdown.
    /// </summary>
    private bool SocketReceive()
    {
        int bytesRead = 0;
        try
        {
            bytesRead = socket.Receive(receiveBuffer, offset, 10000, SocketFlags.None);
        }
        catch (Exception)
        {
            return false;
        }
		
        // A blocking Receive that returns 0 bytes means the peer closed the connection in an
        // orderly way.
        if (bytesRead == 0)
        {
            close = true;
            BoradCastShutdownMsg();
            return false;
        }
		
        offset += bytesRead;
		
        // With fewer than two bytes the length prefix is incomplete, so one more read is made
        // before returning.
        if (offset < 2)
        {
            SocketReceive();
        }

        return true;
    }

    /// <summary>
    /// Count of valid bytes held from index 0 of receiveBuffer; partial frames stay here between
    /// reads.
    /// </summary>
    int offset;
    byte[] receiveBuffer = new byte[1024 * 1024];
    /// <summary>
    /// Size of the message id that follows the length prefix; the prefix length includes it.
    /// </summary>
    short dataTypeLength = sizeof(short);

    
    /// <summary>
    /// Filled by the receive thread and by DidReceiveMessage, and drained by OnFixedUpdate, always
    /// under messageLock.
    /// </summary>
    Queue<IMessage> messages = new Queue<IMessage>();

    object messageLock = new object();

    /// <summary>
    /// Polls every 200 ms until a connected socket exists, then after each read takes every
    /// complete frame off the front of the buffer.
    /// </summary>
    void ReceiveData()
    {
        while (socket == null || (socket != null && !socket.Connected))
        {
            Thread.Sleep(200);
        }
        while (!close)
        {
            SocketReceive();

            // With fewer than two bytes buffered, Int16.MaxValue serves as the length, so the
            // inner test offset >= 32769 fails at once.
            short bodyLength = offset >= sizeof(short) ? BitConverter.ToInt16(receiveBuffer, 0) : Int16.MaxValue;
            // A frame is complete when the buffer holds the 2-byte prefix plus bodyLength bytes.
            // With prefix 12 and 20 bytes buffered, one 14-byte frame is decoded and 6 bytes
            // remain.
            while (offset >= bodyLength + 2)
            {
                // A length under 2 cannot even hold the message id, so the stream is treated as
                // broken and the connection is flagged closed.
                if (bodyLength < dataTypeLength)
                {
                    Debug.LogError("invalid message length:" + bodyLength);
                    close = true;
                    BoradCastShutdownMsg();
                    break;
                }
                //1、首先拿到消息ID
                short messageId = BitConverter.ToInt16(receiveBuffer, sizeof(short));
                //2、把一个完整包给解析出来
                IMessage message = DecodeBody(messageId, receiveBuffer, sizeof(short) + dataTypeLength, bodyLength - dataTypeLength);
                // A null result (unknown id or parse error) is dropped, but its bytes are still
                // consumed below, so later frames stay aligned.
                lock (messageLock)
                {
                    if (message != null)
                        messages.Enqueue(message);
                }

				//3、把这次包给解析完成后，就offset偏移的时候，就减去刚才解析的长度
                offset -= bodyLength + sizeof(short);

                //4、由于是TCP流(潜台词就是发一段的话，可能会收到两段，收一条消息可能会有收不完整的时候)，所以后面的包，可能会接受的是多条lenbody加bodybyte数据格式的包，所以最后把多余的字节给一个个减掉
                Buffer.BlockCopy(receiveBuffer, bodyLength + 2, receiveBuffer, 0, offset);
                // The next length is read only when more than two bytes remain; otherwise the
                // outer loop reads it again after the next receive.
                if (offset > sizeof (short))
                {
                    //计算下一个包的长度
                    bodyLength = BitConverter.ToInt16(receiveBuffer, 0);
                }
                else
                {
                    bodyLength = Int16.MaxValue;
                }
            }
        }
        Debug.Log("Exit analyze thread");
    }

    /// <summary>
    /// 解析完整的包体
    /// </summary>
    /// <param name="messageId">消息类型</param>
    /// <param name="array">数据缓冲区</param>
    /// <param name="offset">读取偏移</param>
    /// <param name="readableLen">可读长度</param>
    /// <returns></returns>
    IMessage DecodeBody(short messageId, byte[] array, int offset, int readableLen)
    {
        // The parser is looked up by message id; an id with no parser yields null, and that frame
        // is skipped.
        var parser = MessageMetaInfoPool.Instance.GetMessageParser(messageId);

        if (parser != null)
        {
            // The stream reads only the body slice that starts at offset and is readableLen bytes
            // long, so bytes of the following frame are not parsed.
            using (var input = new CodedInputStream(array, offset, readableLen))
            {
                IMessage ret = null;
                try
                {
                    ret = parser.ParseFrom(input);
                }
                catch (Exception e)
                {
                    // Parse errors are only logged and return null, so one bad body does not stop
                    // the receive thread.
                    Debug.LogError("mesasage id:"+ messageId +" analyze error");
                }
                return ret;
            }
        }
        return null;
    }
    #region 发送数据 编码
    /// <summary>
    /// Encodes first, then sends only while the socket is connected and no close is running;
    /// otherwise the message is dropped. A synchronous BeginSend failure caches the message for
    /// SendCachedMessages, except heartbeats. Failures that happen later only reach EndSend, which
    /// logs them.
    /// </summary>
    public void Send(IMessage message)
    {
        byte[] array = Encode(message);
        if (socket != null && socket.Connected && !IsClosing)
        {
            try
            {
                socket.BeginSend(array, 0, array.Length, SocketFlags.None, EndSend, null);
            }
            catch (Exception e)
            {
                Debug.LogError("begin send data error：" + e);

                if (message is HeartBeat || message is HeartBeatBack)
                {
                    //心跳包重连之后丢弃不发
                    return;
                }

                cacheMessages.Add(message);
            }
        }
    }

    List<IMessage> cacheMessages = new List<IMessage>();

    /// <summary>
    /// The list is copied and cleared before resending, so messages that fail again and are
    /// re-added by Send go into the fresh list, not the one being iterated.
    /// </summary>
    public void SendCachedMessages()
    {
        var pending = new List<IMessage>(cacheMessages);
        cacheMessages.Clear();
        foreach (var message in pending)
        {
            Send(message);
        }
    }

    /// <summary>
    /// Completes the asynchronous send on a callback thread; errors are only logged, and the
    /// message is not cached.
    /// </summary>
    void EndSend(IAsyncResult ar)
    {
        try
        {
            socket.EndSend(ar);
        }
        catch (Exception e)
        {
            Debug.LogError("end send data error：" + e);
        }
    }

    /// <summary>
    /// 编码一个完整的消息
    /// the metaType byte and the ID of the message type include in the encoded buffer
    /// the first short is the long of body
    /// </summary>
    /// <param name="message">类似于抽象类，具体是类实现</param>
    /// <returns>编码好的buffer</returns>
    protected byte[] Encode(IMessage message)
    {
        // The body is serialized first because the header needs its length.
        byte[] bodyBuffer = message.ToByteArray();

        // 然后生成编码buffer
        byte[] headerBuffer = EncodeHeader(message, (short)bodyBuffer.Length);
        // 创建完整数据大小的buff
        byte[] buffer = new byte[headerBuffer.Length + bodyBuffer.Length];
        // 先把meta部分写入整个消息中
        Buffer.BlockCopy(headerBuffer, 0, buffer, 0, headerBuffer.Length);
        // 再把body部分写入整个消息
        Buffer.BlockCopy(bodyBuffer, 0, buffer, headerBuffer.Length, bodyBuffer.Length);

        return buffer;
    }

    /// <summary>
    /// Builds the 4-byte header: length = 2 + body length, then the id that MessageMetaInfoPool
    /// gives for the runtime type. A 10-byte body gets length 12 and a 14-byte frame.
    /// </summary>
    private byte[] EncodeHeader(IMessage message, short bodyLength)
    {
        short messageType = MessageMetaInfoPool.Instance.GetMessageCode(message.GetType());
        byte[] metaBuffer = new byte[sizeof(short) + dataTypeLength];
        short len = (short)(dataTypeLength + bodyLength);
        byte[] lenBuffer = BitConverter.GetBytes(len);
        byte[] idBuffer = BitConverter.GetBytes(messageType);
        Buffer.BlockCopy(lenBuffer, 0, metaBuffer, 0, 2);
        Buffer.BlockCopy(idBuffer, 0, metaBuffer, 2, 2);
        return metaBuffer;
    }
    #endregion
    

    #region 建立连接
    /// <summary>
    /// Creates and connects the socket on the first pass, then on later passes checks once a second
    /// whether it is still connected. Success posts MsgConnected; a failed attempt or a later drop
    /// sets close and posts MsgDisconnected.
    /// </summary>
    void ConnectToServer()
    {

        while (!close)
        {
            try
            {
                if (socket == null)
                {
                    //使用了TCP协议以及IPV4协议，生成socket
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // Matches four dot-separated numbers from 0 to 255. Such a value is parsed as
                    // an IP address, and anything else is connected by host name.
                    string pattern = @"(?=(\b|\D))(((\d{1,2})|(1\d{1,2})|(2[0-4]\d)|(25[0-5]))\.){3}((\d{1,2})|(1\d{1,2})|(2[0-4]\d)|(25[0-5]))(?=(\b|\D))";
                    IAsyncResult asyResult = null;
                    Regex rg = new Regex(pattern);
                    if (rg.IsMatch(serviceIp))
                    {
                        Debug.Log("connect socket by ip");
                        asyResult = socket.BeginConnect(IPAddress.Parse(serviceIp), servicePort, null, null);
                    }
                    else
                    {
                        Debug.Log("connect socket by host");
                        asyResult = socket.BeginConnect(serviceIp, servicePort, null, null);
                    }
                    // Waits at most 5 seconds; the wait result is ignored and Connected decides
                    // success.
                    asyResult.AsyncWaitHandle.WaitOne(5000, true);
                    if (socket.Connected)
                    {
                        socket.EndConnect(asyResult);


                        Debug.Log("connect socket sucess");

                        var clientMsg = new ClientInnerMsg(OPCODE_GAME.MsgConnected);
                        clientMsg.Put("serverIp", serviceIp);
                        clientMsg.Put("serverPort", servicePort);

                        //广播消息，连接服务器成功
                        Debug.Log("dispatch connect sucess");
                        Singleton<MessageDispatcher>.Instance.DispatchAsyncMessage(clientMsg);
                        Debug.Log("dispatch connect sucess over");


                    }
                    else
                    {
                        Debug.Log("connect sockect failed");

                        close = true;

                        Debug.Log("dispatch connect failed");

                        //派发断线消息
                        var clientMsg = new ClientInnerMsg(OPCODE_GAME.MsgDisconnected);
                        clientMsg.Put("serverIp", serviceIp);
                        clientMsg.Put("serverPort", servicePort);
                        Singleton<MessageDispatcher>.Instance.DispatchAsyncMessage(clientMsg);
                        Debug.Log("dispatch connect failed over");
                    }
                }
                else if (!socket.Connected)
                {
                    close = true;
                    var clientMsg = new ClientInnerMsg(OPCODE_GAME.MsgDisconnected);
                    clientMsg.Put("serverIp", serviceIp);
                    clientMsg.Put("serverPort", servicePort);

                    Singleton<MessageDispatcher>.Instance.DispatchAsyncMessage(clientMsg);
                }
            }
            catch (Exception ex)
            {
                //这意味着工作者线程被中断了，不需要处理
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Debug.LogError("disconnect " + ex);
                }
            }
            finally
            {
                // No sleep once close is set, so the loop exits without delay.
                if (!close)
                {
                    Thread.Sleep(1000);
                }
            }
        }
    }
#endregion

    /// <summary>
    /// Holds the batch taken from messages so that handlers run outside the lock.
    /// </summary>
    Queue<IMessage> takedMessages = new Queue<IMessage>();

    public event Action<IMessage> GetMessage;
    /// <summary>
    /// Moves all queued messages under the lock and then calls GetMessage outside it, so slow
    /// handlers do not block the receive thread. Order stays first in, first out, and messages are
    /// dropped when nobody is subscribed.
    /// </summary>
    public void OnFixedUpdate(uint deltaTime)
    {
        lock (messageLock)
        {
            if (messages.Count > 0)
            {
				//临时队列就会FIFO取出来，并且队列是用副本来初始化的，然后把原队列清理掉
                takedMessages = new Queue<IMessage>(messages);
                messages.Clear();
            }
        }
        while (takedMessages.Count > 0)
        {
            IMessage message = takedMessages.Dequeue();
			//如果这个委托不为空，所有订阅的对象都回调这个函数
            if (GetMessage != null)
            {
                GetMessage(message);
            }
        }
    }
    #region 断开连接

    /// <summary>
    /// Marks the client as closing, drops undelivered messages, sets close and shuts the socket on
    /// the calling thread. The thread aborts and joins, the reset of offset and socket, and the
    /// storing of the new address then run through the delegate's BeginInvoke, and callback is
    /// called after that.
    /// </summary>
    public void CloseAsync(AsyncCallback callback, string ip, int port)
    {
        Debug.Log("begin close netclient");
        IsClosing = true;
        lock (messageLock)
        {
            messages.Clear();
        }
        close = true;
        try
        {
            if (socket != null && socket.Connected)
            {
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
        Action closeDel = () =>
        {
            if (analysisDataThread != null)
            {
                analysisDataThread.Abort();
                analysisDataThread.Join();
                analysisDataThread = null;
            }
            if (connectThread != null)
            {
                connectThread.Abort();
                connectThread.Join();
                connectThread = null;
            }
            if (daemonThread != null)
            {
                daemonThread.Abort();
                daemonThread.Join();
                daemonThread = null;
            }
            offset = 0;
            socket = null;
            serviceIp = ip;
            servicePort = port;
        };

        // The delegate itself is passed as state so the callback can call EndInvoke on it.
        closeDel.BeginInvoke(callback, closeDel);
    }
    /// <summary>
    /// Same teardown as CloseAsync, but everything runs on the caller, which blocks on each Join;
    /// IsClosing and the stored address are left untouched.
    /// </summary>
    public void Close()
    {
        lock (messageLock)
        {
            messages.Clear();
        }
        close = true;
        try
        {
            if (socket != null && socket.Connected)
            {
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
        if (analysisDataThread != null)
        {
            analysisDataThread.Abort();
            analysisDataThread.Join();
            analysisDataThread = null;
        }
        if (connectThread != null)
        {
            connectThread.Abort();
            connectThread.Join();
            connectThread = null;
        }
        if (daemonThread != null)
        {
            daemonThread.Abort();
            daemonThread.Join();
        }
        offset = 0;
        socket = null;
        
    }
    #endregion

    
    /// <summary>
    /// Queues a message from outside the socket path; it is delivered at the next OnFixedUpdate
    /// like any received message.
    /// </summary>
    public void DidReceiveMessage(IMessage message)
    {
        lock (messageLock)
        {
            messages.Enqueue(message);
        }
    }

    /// <summary>
    /// Any disconnect report leads to a full synchronous Close.
    /// </summary>
    public void DidDisconnect()
    {
        Close();
    }
}

/// <summary>
/// Pairs a loaded AssetBundle with a reference count that starts at zero; nothing shown here
/// changes the count.
/// </summary>
public class AssetBundleInfo
{
    public AssetBundle m_AssetBundle;
    public int m_ReferencedCount;
    public AssetBundleInfo(AssetBundle assetBundle)
    {
        m_AssetBundle = assetBundle;
        m_ReferencedCount = 0; 
    }
}
