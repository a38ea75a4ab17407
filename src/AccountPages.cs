/*
 * Four ASP.NET account pages: password change, its success page, login and registration. The login
 * page copies the incoming ReturnUrl, URL-encoded, into its link to the registration page. The
 * registration page takes that ReturnUrl as its continue destination only if IsLocalUrl accepts
 * it. After a user is created, it signs the user in with forms authentication and redirects. Every
 * page exposes Profile and ApplicationInstance as casts of the current context's objects, and
 * implements IRequiresSessionState so session state is loaded for it.
 */
#pragma warning disable 1591

using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Web;
using System.Web.Caching;
using System.Web.Configuration;
using System.Web.DynamicData;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public class Account_ChangePassword : System.Web.UI.Page, IRequiresSessionState {
    
    protected global::System.Web.UI.WebControls.ChangePassword ChangeUserPassword;
    
    protected void Page_Load(object sender, EventArgs e) {
    }
    
    /// <summary>
    /// The explicit cast throws InvalidCastException if the context's profile is not a
    /// DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}


public class Account_ChangePasswordSuccess : System.Web.UI.Page, IRequiresSessionState {
    
    protected void Page_Load(object sender, EventArgs e) {
    }
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}


public class Account_Login : System.Web.UI.Page, IRequiresSessionState {
    
    protected global::System.Web.UI.WebControls.HyperLink RegisterHyperLink;
    
    protected global::System.Web.UI.WebControls.Login LoginUser;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, EventArgs e) {
        // With no ReturnUrl, UrlEncode yields null and the link ends with an empty "ReturnUrl=".
        RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
    }
}


public class Account_Register : System.Web.UI.Page, IRequiresSessionState {
    
    protected global::System.Web.UI.WebControls.CreateUserWizardStep RegisterUserWizardStep;
    
    protected global::System.Web.UI.WebControls.CreateUserWizard RegisterUser;
    
    protected void Page_Load(object sender, EventArgs e) {
        string returnUrl = Request.QueryString["ReturnUrl"];
        // A missing or non-local ReturnUrl leaves the destination null, which the CreatedUser
        // handler turns into "~/".
        RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : null;
    }
    
    private static bool IsLocalUrl(string url) {
        if (String.IsNullOrEmpty(url) || Char.IsWhiteSpace(url[0])) {
            return false;
        }
        foreach (char c in url) {
            if (Char.IsControl(c)) {
                return false;
            }
        }
        // Strips only the tilde, so an app-relative path is checked as a rooted path.
        if (url.StartsWith("~/", StringComparison.Ordinal)) {
            url = url.Substring(1);
        }
        // These prefixes can be read by browsers as pointing to another host.
        if (url.StartsWith("//", StringComparison.Ordinal) || url.StartsWith("/\\", StringComparison.Ordinal) || url.StartsWith("\\", StringComparison.Ordinal)) {
            return false;
        }
        int colon = url.IndexOf(':');
        int delimiter = url.IndexOfAny(new char[] { '/', '?', '#' });
        // A colon counts only after a path, query or fragment delimiter; otherwise it would mark a
        // scheme.
        return colon < 0 || (delimiter >= 0 && delimiter < colon);
    }
    
    protected void RegisterUser_CreatedUser(object sender, EventArgs e) {
        // Not persistent, so the cookie ends with the browser session.
        FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);
        
        string continueUrl = RegisterUser.ContinueDestinationPageUrl;
        // Checked again at redirect time; a null value fails the check and falls back to the site
        // root.
        if (!IsLocalUrl(continueUrl)) {
            continueUrl = "~/";
        }
        Response.Redirect(continueUrl);
    }
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
