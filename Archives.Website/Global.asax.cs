/*
 * Application class whose handlers for application start, end and error and for session start and
 * end are all empty, so no startup, error or session logic runs here.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Archives.BLL;
using Archives.Entity;
using Common.Util;

namespace Archives.Website
{
	public class Global : System.Web.HttpApplication
	{
	 
		protected void Application_Start(Object sender, EventArgs e)
		{
             
		}
    
		protected void Application_End(Object sender, EventArgs e)
		{
 
		}
		
		protected void Application_Error(Object sender, EventArgs e)
		{
 
		}

		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{


		}
	}
}
