// Stand-in for the WhatsAppApi library and WhatsApp's servers.
using System;

namespace WhatsAppApi
{
    public class ApiBase
    {
        public enum CONNECTION_STATUS { DISCONNECTED, LOGGEDIN }

        public CONNECTION_STATUS ConnectionStatus { get; protected set; }
    }

    public class WhatsApp : ApiBase
    {
        string phoneNumber, password;

        public event Action OnConnectSuccess;
        public event Action<Exception> OnConnectFailed;
        public event Action<string, byte[]> OnLoginSuccess;
        public event Action<string> OnLoginFailed;

        public WhatsApp(string phoneNumber, string password, string nickname, bool debug, bool hidden)
        {
            this.phoneNumber = phoneNumber;
            this.password = password;
        }

        public void Connect()
        {
            // Reports success at once without contacting any server, unlike the library, which
            // opens a network connection to WhatsApp.
            OnConnectSuccess();
        }

        public void Login(byte[] nextChallenge)
        {
            if (String.IsNullOrEmpty(password))
            {
                OnLoginFailed("not-authorized");
                return;
            }
            ConnectionStatus = CONNECTION_STATUS.LOGGEDIN;
            OnLoginSuccess(phoneNumber, nextChallenge);
        }

        public void SendMessage(string to, string txt)
        {
            Console.WriteLine("{0} to {1}: {2}", phoneNumber, to, txt);
        }
    }
}
