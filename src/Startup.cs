/*
 * OWIN startup that maps the SignalR endpoint so hubs are reachable.
 */
using Microsoft.Owin;
using Owin;

namespace Web_WhatsApp_Messenger
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            app.MapSignalR();
        }
    }

}
