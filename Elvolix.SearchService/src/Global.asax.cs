using System;
using System.Configuration;
using System.Web;

/// <summary>
/// Application class of the search site: stores the request context that SearchService reads.
/// </summary>
public class Global : HttpApplication
{
    /// <summary>
    /// Fills Context.Items with the site's physical root, the database and index settings of
    /// web.config and the user name (empty when anonymous), once the user is known.
    /// </summary>
    protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
    {
        Context.Items["physicalPath"] = Request.PhysicalApplicationPath;
        Context.Items["dbType"] = ConfigurationManager.AppSettings["DbType"];
        Context.Items["connectionString"] = ConfigurationManager.AppSettings["ConnectionString"];
        Context.Items["indexPath"] = ConfigurationManager.AppSettings["IndexPath"];
        Context.Items["userId"] = User == null ? string.Empty : User.Identity.Name;
    }
}
