// Stand-in for the game's login server and game server sockets: TCP on 127.0.0.1, each frame framed as
// NetClient frames it (int16 length = 2 + body length, int16 message id, protobuf body; BitConverter byte
// order), with the Game assembly's own message classes and MessageMetaInfoPool.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using echoserver.Tool;
using Google.Protobuf;
using SelveNo;

namespace GameServer
{
    public class Server
    {
        // Every message, from any socket or timer, is handled under this one lock.
        public static readonly object Sync = new object();

        TcpListener loginListener;
        TcpListener gameListener;
        readonly List<Link> links = new List<Link>();

        public int LoginPort { get; private set; }
        public int GamePort { get; private set; }

        // Port 0 takes a free port; LoginPort and GamePort tell which.
        public void Start(int loginPort, int gamePort)
        {
            // The pool finds a parser by reflection the first time an id comes; finding them all now keeps the first
            // replies quick.
            var pool = MessageMetaInfoPool.Instance;
            foreach (var type in typeof(LoginMsg).Assembly.GetTypes().Where(t => typeof(IMessage).IsAssignableFrom(t)))
            {
                short code = pool.GetMessageCode(type);
                if (code > 0)
                {
                    pool.GetMessageParser(code);
                }
            }
            loginListener = Listen(loginPort);
            gameListener = Listen(gamePort);
            LoginPort = ((IPEndPoint)loginListener.LocalEndpoint).Port;
            GamePort = ((IPEndPoint)gameListener.LocalEndpoint).Port;
            Accept(loginListener, link => link.Handler = msg => AnswerLogin(link, msg));
            Accept(gameListener, link =>
            {
                var session = new Session(link);
                link.Handler = session.Handle;
                link.Closed = session.Close;
            });
        }

        public void Stop()
        {
            loginListener.Stop();
            gameListener.Stop();
            lock (Server.Sync)
            {
                foreach (var link in links.ToArray())
                {
                    link.Close();
                }
            }
        }

        static TcpListener Listen(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }

        void Accept(TcpListener listener, Action<Link> setUp)
        {
            var thread = new Thread(() =>
            {
                while (true)
                {
                    Socket socket;
                    try
                    {
                        socket = listener.AcceptSocket();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    var link = new Link(socket);
                    lock (Server.Sync)
                    {
                        links.Add(link);
                        setUp(link);
                    }
                    link.Closed += () => links.Remove(link);
                    link.Run();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        // The login server names this process's game port as the game server: no maintenance, and the client's
        // version is taken as current (VersionState 1: neither 0, an optional update, nor -1, a forced one).
        void AnswerLogin(Link link, IMessage msg)
        {
            var request = msg as RequestGameserverMsg;
            if (request == null)
            {
                return;
            }
            link.Send(new PushGameserverMsg
            {
                Maintain = "",
                VersionState = 1,
                CurVersion = request.Version,
                MinVersion = request.Version,
                NewVersionUrl = "",
                Server = "127.0.0.1",
                Port = GamePort.ToString()
            });
        }
    }

    // One client socket: a reader thread cuts the stream into frames and hands each decoded message to Handler.
    public class Link
    {
        readonly Socket socket;
        public Action<IMessage> Handler;
        public Action Closed;
        bool closed;

        public Link(Socket socket)
        {
            this.socket = socket;
        }

        public void Run()
        {
            var thread = new Thread(Read);
            thread.IsBackground = true;
            thread.Start();
        }

        void Read()
        {
            var header = new byte[2];
            try
            {
                while (ReadFully(header, 2))
                {
                    short length = BitConverter.ToInt16(header, 0);
                    if (length < 2)
                    {
                        break;
                    }
                    var frame = new byte[length];
                    if (!ReadFully(frame, length))
                    {
                        break;
                    }
                    short id = BitConverter.ToInt16(frame, 0);
                    lock (Server.Sync)
                    {
                        if (closed)
                        {
                            break;
                        }
                        IMessage msg = Decode(id, frame);
                        if (msg == null)
                        {
                            Console.WriteLine("[server] message id " + id + " not known: skipped");
                            continue;
                        }
                        Handler(msg);
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is SocketException || e is ObjectDisposedException))
                {
                    Console.WriteLine("[server] " + e);
                }
            }
            lock (Server.Sync)
            {
                Close();
            }
        }

        static IMessage Decode(short id, byte[] frame)
        {
            var parser = MessageMetaInfoPool.Instance.GetMessageParser(id);
            if (parser == null)
            {
                return null;
            }
            return parser.ParseFrom(frame, 2, frame.Length - 2);
        }

        bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = socket.Receive(buffer, read, count - read, SocketFlags.None);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        public void Send(IMessage msg)
        {
            if (closed)
            {
                return;
            }
            byte[] body = msg.ToByteArray();
            short id = MessageMetaInfoPool.Instance.GetMessageCode(msg.GetType());
            var frame = new byte[4 + body.Length];
            Buffer.BlockCopy(BitConverter.GetBytes((short)(2 + body.Length)), 0, frame, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(id), 0, frame, 2, 2);
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            try
            {
                socket.Send(frame);
            }
            catch (Exception)
            {
                Close();
            }
        }

        public void Close()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            socket.Close();
            if (Closed != null)
            {
                Closed();
            }
        }
    }
}
