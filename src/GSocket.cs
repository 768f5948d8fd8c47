/*
 * Keeps a TCP connection to a game server, receiving and sending messages framed by a 4-byte
 * big-endian length before a serialized CMsg body. The constructor starts an asynchronous connect;
 * once it succeeds, a chain of receive callbacks appends raw bytes to copyBuff, cuts out every
 * complete frame, deserializes it and adds it to HandleMessage.listMsg, and each callback issues
 * the next read. copyBuff, hasCopyLen and needCopyLen carry a partial frame from one callback to
 * the next. Send writes the same framing while holding a lock on the game object, and asks the
 * game to reconnect after 30 seconds without a received frame or on a socket error.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using game.GMsg;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// State passed through BeginReceive: the socket and the buffer that one read fills before its
/// bytes are copied into copyBuff.
/// </summary>
public class SocketObject
{
    // Client socket.  
    public Socket workSocket = null;
    // Size of receive buffer.  
    public const int BufferSize = 32768;
    // Receive buffer.  
    public byte[] buffer = new byte[BufferSize];

}

public class GSocket
{

    // client socket  
    public Socket socket;
    public bool isConnected;
    private Game game;
    public String host;//服务器地址  
    public int port;//端口号  

    private int needCopyLen;
    /// <summary>
    /// Number of valid bytes at the start of copyBuff, all belonging to frames not yet handed on.
    /// </summary>
    private int hasCopyLen;
    /// <summary>
    /// Ticks of the last deserialized frame; Send measures silence from it, and it starts at
    /// construction time.
    /// </summary>
    public long lastReveTime=System.DateTime.Now.Ticks;

    /// <summary>
    /// Same size as the receive buffer, so a frame body can be at most BufferSize - 4 bytes, the
    /// limit checked when a length is decoded.
    /// </summary>
    byte[] copyBuff = new byte[SocketObject.BufferSize];
    long oldTime = System.DateTime.Now.Ticks;

    /// <summary>
    /// isConnected stays false until the connect callback succeeds.
    /// </summary>
    public GSocket(Game game, string host, int port)
    {
        isConnected = false;
        this.host = host;
        this.port = port;
        this.game = game;
        StartClient(host, port);
        Debug.Log(host + "_______________GSocek__________________" + port);
    }
    /// <summary>
    /// A host with any letter goes through DNS and uses the first address; otherwise it must be a
    /// literal IP or IPAddress.Parse throws. On a DNS failure it logs and returns without creating
    /// a socket.
    /// </summary>
    private void StartClient(String host, int port)
    {
        IPAddress ipAddres =null ;
        if (Regex.Matches(host, "[a-zA-Z]").Count > 0)
        {
            try
            {
                IPHostEntry ipHostInfo =  Dns.Resolve(host);
                ipAddres = ipHostInfo.AddressList[0];
                
            }
            catch (SocketException)
            {
                Debug.Log("解析网络出错！host:"+host +",port:"+port);
                return;
            }
        }
        else
        {
            ipAddres = IPAddress.Parse(host);
        }

        IPEndPoint ipEndPoint = new IPEndPoint(ipAddres, port);
        AddressFamily ipAddressFamily = AddressFamily.InterNetwork;
        socket = new Socket(ipAddressFamily, SocketType.Stream, ProtocolType.Tcp);
        socket.BeginConnect(ipEndPoint, new AsyncCallback(ConnectCallback), socket);
    }

    /// <summary>
    /// EndConnect throws if the connect failed; the exception is written to the console and no
    /// receive loop starts.
    /// </summary>
    private void ConnectCallback(IAsyncResult ar)
    {
        try
        {
            Socket socket = (Socket)ar.AsyncState;
            socket.EndConnect(ar);
            Receive(this.socket);
            isConnected = true;
            Debug.Log("connection success");
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
        }
    }

    /// <summary>
    /// Each read gets a new SocketObject; ReceiveCallback keeps the chain going.
    /// </summary>
    private void Receive(Socket client)
    {
        try
        {
            SocketObject socketObject = new SocketObject();
            socketObject.workSocket = client;
            client.BeginReceive(socketObject.buffer, 0, SocketObject.BufferSize, 0,
                new AsyncCallback(ReceiveCallback), socketObject);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
        }
    }

    private void ReceiveCallback(IAsyncResult ar)
    {
        try
        {
            SocketObject socketObject = (SocketObject)ar.AsyncState;
            Socket socket = socketObject.workSocket;
            isConnected = true;
            // Read data from the remote device.  
            int bytesRead = socket.EndReceive(ar);
            // A read of 0 bytes means the peer closed, and no further read is issued, so the loop
            // ends; any exception caught below also ends it.
            if (bytesRead > 0)
            {
                // Data that would not fit after the bytes already held throws, which ends the
                // receive loop.
                if (bytesRead > copyBuff.Length - hasCopyLen)
                {
                    throw new InvalidOperationException("received data exceeds buffer size: " + (hasCopyLen + bytesRead));
                }
                Array.Copy(socketObject.buffer, 0, copyBuff, hasCopyLen, bytesRead);
                hasCopyLen += bytesRead;
                // needCopyLen is the size of the incomplete frame at the start of copyBuff. Until
                // that many bytes are buffered, keep reading without parsing.
                if (hasCopyLen < needCopyLen)
                {
                    socket.BeginReceive(socketObject.buffer, 0, SocketObject.BufferSize, 0,
                   new AsyncCallback(ReceiveCallback), socketObject);
                }
                else
                {
                    // Example: 00 00 00 03 a b c 00 00 held gives a 3-byte frame at 0, pos becomes
                    // 7, the 2 bytes left cannot form a header, and they move to offset 0.
                    int pos = 0;
                    needCopyLen = 0;
                    while (pos < hasCopyLen)
                    {
                        // If the header is incomplete, keep its bytes for the next read.
                        if (pos + 4 > hasCopyLen)
                        {
                            break;
                        }
                        // Big-endian decode: bytes 00 00 01 02 give 258. A first byte of 0x80 or
                        // above makes it negative, which the check below rejects.
                        int tmpLength = copyBuff[pos + 3] | (copyBuff[pos + 2] << 8) | (copyBuff[pos + 1] << 16) | (copyBuff[pos] << 24);
                        int len = copyBuff[pos + 3] | (copyBuff[pos + 2] << 8) | (copyBuff[pos + 1] << 16) | (copyBuff[pos] << 24);
                        if (tmpLength < 0 || tmpLength > copyBuff.Length - 4)
                        {
                            throw new InvalidOperationException("invalid message length: " + tmpLength);
                        }
                        len = tmpLength;
                        byte[] data = new byte[len];
                        int count = 0;
                        int start = pos + 4;
                        // If the body is not fully buffered yet, keep the frame for the next read.
                        if (start + len > hasCopyLen)
                        {
                            // The whole frame, header included, moves to offset 0 below, so the
                            // next parse waits for len + 4 bytes.
                            needCopyLen = len + 4;
                            break;
                        }
                        for (int i = start; i < start + len; i++)
                        {
                            int val = copyBuff[i];
                            if (val < 0)
                            {
                                val = val + 256;
                            }
                            data[count] = (byte)val;
                            count++;

                        }
                        pos = pos + len + 4;

                        // Frames that deserialize to null are dropped, but they still count as
                        // received.
                        CMsg msg = Serializer.deserialize<CMsg>(data);
                        if (msg != null)
                        {
                            HandleMessage.listMsg.Add(msg);
                        }
                        lastReveTime = System.DateTime.Now.Ticks;
                    }


                    // The frames handed on are dropped and an incomplete frame moves to offset 0,
                    // so the next read appends to it.
                    Array.Copy(copyBuff, pos, copyBuff, 0, hasCopyLen - pos);
                    hasCopyLen -= pos;
                    socket.BeginReceive(socketObject.buffer, 0, SocketObject.BufferSize, 0,
                   new AsyncCallback(ReceiveCallback), socketObject);
                }

            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
        }
    }

    public  void Send(CMsg msg)
    {
        // Locking on the game object lets only one caller frame and write at a time.
        lock (this.game)
        {
            long now = System.DateTime.Now.Ticks;
            if (lastReveTime != 0)
            {
                long silence = (now - lastReveTime);
                // Example: a last frame 31 seconds ago gives 31, so reconnection is requested, and
                // the send is still attempted afterwards.
                int seconds = (int)(silence / TimeSpan.TicksPerSecond);
                if (seconds >= 30)
                {
                    game.reConnection();
                }
            }
            try
            {
                byte[] sendData = Serializer.serialize<CMsg>(msg);
                byte[] data = new byte[sendData.Length + 4];
                int n = sendData.Length;
                // Same big-endian header the receive side decodes; a 300-byte body gives 00 00 01
                // 2C.
                data[0] = (byte)((n & 0xff000000) >> 24);
                data[1] = (byte)((n & 0xff0000) >> 16);
                data[2] = (byte)((n & 0xff00) >> 8);
                data[3] = (byte)(n & 0xff);
                Array.Copy(sendData, 0, data, 4, sendData.Length); 
                // A synchronous write on the socket opened by StartClient.
                socket.Send(data);
                sendData = null;
                data = null;
            }
            catch (SocketException)
            {
                game.reConnection();
                UnityEngine.Debug.Log("Send to server Error..reConnection");
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log("Send to server Error." + e.Message);
            }
        }

    }

    /// <summary>
    /// All exceptions are swallowed, so isConnected becomes false only if Shutdown and Disconnect
    /// both succeed.
    /// </summary>
    public  void close()
    {
        try
        {
            socket.Shutdown(SocketShutdown.Both);
            socket.Disconnect(true);
            isConnected = false;
            socket.Close();
        }
        catch (Exception)
        {

        }
    }

}
