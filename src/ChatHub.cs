/*
 * A SignalR hub that lets browser clients log into a WhatsApp account and send messages through
 * it. Login starts a background thread that creates one shared client and connects it; once
 * connected, it logs in, and each outcome is broadcast to all clients. Send does nothing until
 * that shared client reports logged-in, then echoes the message to the caller.
 */
using System;
using Microsoft.AspNet.SignalR;
using WhatsAppApi;
using System.Threading;

namespace Web_WhatsApp_Messenger
{
    public class ChatHub : Hub
    {
        /// <summary>
        /// Static, so every hub instance and every caller share it; each Login call replaces it.
        /// </summary>
        static WhatsApp wa;

        public void Send(string to, string message)
        {
            if (wa != null && wa.ConnectionStatus == ApiBase.CONNECTION_STATUS.LOGGEDIN)
            {
                wa.SendMessage(to, message);
                Clients.Caller.notifyMessage(String.Format("{0}: {1}", to, message));
            }
        }

        public void Login(string phoneNumber, string password)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(Connect));
            thread.IsBackground = true;
            thread.Start();

            void Connect (object t) {
                wa = new WhatsApp(phoneNumber, password, phoneNumber, true, false);
                wa.OnConnectSuccess += OnConnectSuccess;
                wa.OnConnectFailed += OnConnectFailed;

                wa.Connect();
            }

            void OnConnectSuccess()
            {
                Clients.All.notifyMessage("Connected......");

                // Login handlers are attached only after the connection succeeds, so the login
                // runs on an open connection.
                wa.OnLoginSuccess += OnLoginSuccess;
                wa.OnLoginFailed += OnLoginFailed;
                wa.Login(null);
            }

            void OnConnectFailed(Exception ex)
            {
                Clients.All.notifyMessage(String.Format("Connected failed: {0}", ex.StackTrace));
            }

            void OnLoginSuccess(string phone, byte[] data)
            {
                Clients.All.notifyMessage("Login Success !");
            }

            void OnLoginFailed(string data)
            {
                Clients.All.notifyMessage(String.Format("Login failed: {0}", data));
            }

        }

    }
}
