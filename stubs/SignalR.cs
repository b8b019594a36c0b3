// Stand-in for IIS, Owin and SignalR: serves the hubs' calls read from the console.
using System;
using System.Dynamic;
using System.Linq;
using Microsoft.AspNet.SignalR;
using Owin;
using Web_WhatsApp_Messenger;

namespace Owin
{
    public interface IAppBuilder
    {
    }

    public static class OwinExtensions
    {
        /// <summary>
        /// Unlike SignalR, which registers hub routes and returns at once, this stub blocks reading
        /// console lines and invokes each named hub method directly.
        /// </summary>
        public static IAppBuilder MapSignalR(this IAppBuilder app)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] call = line.Split(new[] { ' ' }, 3);
                string[] names = call[0].Split('.');
                Type hub = typeof(Hub).Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(Hub)) && t.Name == names[0]);
                hub.GetMethod(names[1]).Invoke(Activator.CreateInstance(hub), new object[] { call[1], call.Length > 2 ? call[2] : "" });
            }
            return app;
        }
    }
}

namespace Microsoft.AspNet.SignalR
{
    public class Hub
    {
        public dynamic Clients { get; } = new ClientsProxy();
    }

    class ClientsProxy : DynamicObject
    {
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this;
            return true;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            Console.WriteLine("{0}: {1}", binder.Name, args[0]);
            result = null;
            return true;
        }
    }
}

namespace Microsoft.Owin.Host.SystemWeb
{
    class Host : IAppBuilder
    {
        static void Main()
        {
            new Startup().Configuration(new Host());
        }
    }
}
