/*
 * ASP.NET application class, whose start hook does no work.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace Web_WhatsApp_Messenger
{
    public class Global : HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }
    }


}
