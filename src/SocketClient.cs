/*
 * Wraps a TCP socket's asynchronous connect, send and receive calls into blocking methods that
 * each return a status string. Every call creates its own SocketAsyncEventArgs and
 * ManualResetEvent, starts the operation, and waits up to 40 seconds for the completion callback
 * to record the SocketError name and signal. Connect must run first, because Send and Receive
 * return "Socket is not initialized" while _socket is null. Close releases the socket but leaves
 * the field set. Receive keeps only the first byte of each read, in rxCmd.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace JalriZo
{
    internal class SocketClient
    {
        private Socket _socket = null;
        /// <summary>
        /// Shared wait limit for all three calls, in milliseconds (40 s).
        /// </summary>
        private const Int32 TIMEOUT_MILLISECONDS = 40000;
        private const Int32 MAX_BUFFER_SIZE = 2000;
        public byte rxCmd = 0;

        public string Connect(string hostName, Int32 portNumber)
        {
            // Stays empty if the wait times out, so an empty result means no completion arrived
            // within 40 s.
            string result = string.Empty;
            DnsEndPoint hostEntry = new DnsEndPoint(hostName, portNumber);
            // InterNetwork limits this socket to IPv4 addresses.
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            SocketAsyncEventArgs socketEventArg = new SocketAsyncEventArgs();
            socketEventArg.RemoteEndPoint = hostEntry;
            ManualResetEvent clientDone = new ManualResetEvent(false);
            EventHandler<SocketAsyncEventArgs> completed = new EventHandler<SocketAsyncEventArgs>((s, e) =>
                {
                    result = e.SocketError.ToString();
                    clientDone.Set();
                });
            socketEventArg.Completed += completed;
            // A false return means the operation finished synchronously and Completed will not
            // fire, so the handler is called directly. Without this call, the wait would always
            // run to the full timeout.
            if (!_socket.ConnectAsync(socketEventArg))
                completed(_socket, socketEventArg);
            clientDone.WaitOne(TIMEOUT_MILLISECONDS);
            return result;
        }

        public string Send(byte[] payload)
        {
            // Returned unchanged if the wait times out. "Success" only means the bytes were handed
            // to the socket, not that the peer answered.
            string response = "Operation Timeout";
            if (_socket != null)
            {
                SocketAsyncEventArgs socketEventArg = new SocketAsyncEventArgs();
                socketEventArg.RemoteEndPoint = _socket.RemoteEndPoint;
                socketEventArg.UserToken = null;
                ManualResetEvent clientDone = new ManualResetEvent(false);
                EventHandler<SocketAsyncEventArgs> completed = new EventHandler<SocketAsyncEventArgs>((s, e) =>
                    {
                        response = e.SocketError.ToString();
                        clientDone.Set();
                    });
                socketEventArg.Completed += completed;
                
                socketEventArg.SetBuffer(payload, 0, payload.Length);
                if (!_socket.SendAsync(socketEventArg))
                    completed(_socket, socketEventArg);
                clientDone.WaitOne(TIMEOUT_MILLISECONDS);
            }
            else
            {
                response = "Socket is not initialized";
            }
            return response;
        }

        public string Receive()
        {
            string Result = "Operation Timeout";
            if (_socket != null)
            {
                SocketAsyncEventArgs socketEventArg = new SocketAsyncEventArgs();
                socketEventArg.RemoteEndPoint = _socket.RemoteEndPoint;
                // Each read fills at most 2000 bytes, but only the first byte is kept.
                socketEventArg.SetBuffer(new Byte[MAX_BUFFER_SIZE], 0, MAX_BUFFER_SIZE);
                // Reset here so a timeout or failure leaves 0 rather than the previous command
                // byte.
                rxCmd = 0;
                ManualResetEvent clientDone = new ManualResetEvent(false);
                EventHandler<SocketAsyncEventArgs> completed = new EventHandler<SocketAsyncEventArgs>((s, e) =>
                {
                    if (e.SocketError == SocketError.Success)
                    {
                        // A successful read of zero bytes is how a socket reports that the peer
                        // closed the connection.
                        if (e.BytesTransferred > 0)
                        {
                            // The buffer was set at offset 0, so this is the first byte received.
                            // For example, a read of 0x05 0x00 0x00 sets rxCmd to 5.
                            rxCmd = e.Buffer[e.Offset];
                            Result = e.SocketError.ToString();
                        }
                        else
                        {
                            Result = "Connection closed";
                        }
                        clientDone.Set();
                    }
                    else
                    {
                        Result = e.SocketError.ToString();
                        clientDone.Set();
                    }
                });
                socketEventArg.Completed += completed;
                if (!_socket.ReceiveAsync(socketEventArg))
                    completed(_socket, socketEventArg);
                clientDone.WaitOne(TIMEOUT_MILLISECONDS);
            }
            else
            {
                Result = "Socket is not initialized";
            }
            return Result;
        }

        public void Close()
        {
            if (_socket != null)
            {
                _socket.Close();
            }
        }
    }
}
