/*
 * Handles logins by keeping state in session files on disk. Page_Load uses UserSession to read the
 * current session file; it redirects through forms authentication if the file marks a public user
 * or a user whose entity reports being logged in. btnLogin_Click checks that the database has
 * tables and that the client IP is in range, then authenticates the posted credentials. On success
 * it hashes the ASP.NET session ID and uses that hash three ways: as a cookie value, as a field
 * saved on the user, and as the name of a session file holding the serialized user ID.
 */
using System;

public class dotNet_login : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    protected System.Web.UI.WebControls.Label lblInfo;
    
    protected dotNet_WebUserControls_Image image1;
    
    protected dotNet_WebUserControls_Image image2;
    
    protected dotNet_WebUserControls_Image Image800;
    
    protected EVVOZO.Lg.LGLabel LGLabel8;
    
    protected System.Web.UI.WebControls.TextBox UIDUsername;
    
    protected EVVOZO.Lg.LGLabel LGLabel9;
    
    protected System.Web.UI.WebControls.TextBox UIDPassword;
    
    protected EVVOZO.Lg.LGLabel LGLabel10;
    
    protected EVVOZO.Lg.LGButton btnLogin;
    
    protected EVVOZO.Lg.LGButton btnPurchase;
    
    protected EVVOZO.Lg.LGLabel lblVisitPublic;
    
    protected System.Web.UI.WebControls.Label lblLoginMessage;
    
    protected System.Web.UI.WebControls.PlaceHolder PlaceHolderLogin;
    
    protected EVVOZO.Lg.LGLabel LGLabel1;
    
    protected EVVOZO.Lg.LGLabel LGLabel2;
    
    protected dotNet_WebUserControls_Image Image4;
    
    protected dotNet_WebUserControls_Image Image5;
    
    protected EVVOZO.Lg.LGLabel lblTrialLoginInfo;
    
    protected EVVOZO.Lg.LGLabel LGLabel4;
    
    protected System.Web.UI.WebControls.Label Label2;
    
    protected EVVOZO.Lg.LGLabel LGLabel3;
    
    protected System.Web.UI.WebControls.Label Label3;
    
    protected dotNet_WebUserControls_Image Image6;
    
    protected System.Web.UI.WebControls.PlaceHolder PlaceHolderDemo;
    
    protected dotNet_WebUserControls_Image Image7;
    
    protected EVVOZO.Lg.LGLabel lblUserConfig;
    
    protected dotNet_WebUserControls_Image Image8;
    
    protected System.Web.UI.WebControls.PlaceHolder PlaceHolderConfig;
    
    protected EVVOZO.Lg.LGLabel LGLabel7;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Casts the context profile to DefaultProfile, so any other profile type throws
    /// InvalidCastException here.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// Casts the context's application instance to the generated global_asax type.
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }


	
    protected void Page_Load(object sender, System.EventArgs e) {

        bool alreadyLoggedIn = false;
        int userIDXX		 = -1;
        // An empty path means there is no session to inspect, so alreadyLoggedIn stays false and
        // the login form renders.
        string sessionFilePath = UserSession.getSessionFilePath();
        if(sessionFilePath != ""){
            int publicUser = 0;
            EVVOZO.Bll.UsersEntity usr = new EVVOZO.Bll.UsersEntity();
            if(System.IO.File.Exists(sessionFilePath)){
                // A PUBLICUSER value of 1 redirects with "-1" as the authenticated name.
                publicUser = Convert.ToInt32(UserSession.getSessionDataValue("PUBLICUSER"));            
                if(publicUser == 1){
                    System.Web.Security.FormsAuthentication.RedirectFromLoginPage("-1",false);
                }
                // The user ID comes from the same session file, and the stored isLoggedIn flag of
                // that user decides whether the login step is skipped.
                userIDXX = Convert.ToInt32(UserSession.getSessionDataValue("userID"));
                EVVOZO.Bll.UsersEntity tU = new EVVOZO.Bll.UsersEntity(userIDXX);
                if(tU.isLoggedIn){
                    alreadyLoggedIn = true;
                }
            }
            else{
                alreadyLoggedIn = false;
            }
        }

        
        // If user is already logged in
	    if(alreadyLoggedIn){
			// Redirect back to the main page
            System.Web.Security.FormsAuthentication.RedirectFromLoginPage(userIDXX.ToString(), false,"");
	    }
    } // page


    /// <summary>
    /// Opens the file as text and rethrows any open error; the caller owns the returned reader and
    /// must close it.
    /// </summary>
    private System.IO.StreamReader openSessionFile(string fileName){
        System.IO.StreamReader rsR = null;
        try{
            rsR = System.IO.File.OpenText(fileName);
        } catch(Exception exp){ throw exp; }
        return rsR;
    }

    protected void btnLogin_Click(object sender, System.EventArgs e) {
        EVVOZO.Bll.UsersEntity admUsr = new EVVOZO.Bll.UsersEntity(1);


        // A database with no tables is treated as not yet set up, so the request is sent to the
        // setup script and the response ends.
        if(DB.MetaTables().Length == 0){
            string dbConfigFilePath = "~/db/index.php";
            Response.Redirect(dbConfigFilePath,true);
        }
        else{
            SettingsEntity dtop = new SettingsEntity(EVVOZO.Bll.enDBSettingNames.unblockPublicLogin);
            string unblock = (string)(dtop.settingValue);
        }
        
        EVVOZO.Bll.UsersEntity uE = new EVVOZO.Bll.UsersEntity();

        string ipa = Request.UserHostAddress;
        // Login is only attempted for addresses inside the allowed range; otherwise the handler
        // does nothing and the page re-renders.
        bool rangeOK = uE.CheckIPRange(ipa);
		
		if(rangeOK){

            EVVOZO.Bll.enLoginFailTypes er;
            string msg;
			bool auth = uE.authenticate(UIDUsername.Text,UIDPassword.Text, out er, Request.UserHostAddress, out msg);
			
			// On failure the login panel is shown with the message from authenticate, and no
			// cookie or file is written.
			if(!auth){
                PlaceHolderLogin.Visible = true;
				lblLoginMessage.Text = msg;
                return;
            }

            // This hash ties the cookie, the saved user record and the session file name together.
            uE.loggedInSessionID = Utils.getMd5Hash((Page.Session as System.Web.SessionState.HttpSessionState).SessionID);
            
            System.Web.HttpCookie coo = new System.Web.HttpCookie("PolicyManagerID", uE.loggedInSessionID);
            Response.Cookies.Add(coo);
            // Saved after loggedInSessionID is set, so the stored record matches the cookie just
            // issued.
            uE.save();
            
			Conversive.PHPSerializationLibrary.Serializer sE = new Conversive.PHPSerializationLibrary.Serializer();
            System.Collections.Hashtable userData = new System.Collections.Hashtable();
            userData.Add("userID", uE.userID);
            
            // Stored as the key "UserData", then "|", then the serialized hashtable.
            string sessionElements = "UserData|"+sE.Serialize(userData);
            // With hash "abc" and data postfix "X", this gives the app root followed by
            // \..\dataX\session\sess_abc.
            string filename = MapPath("~") + string.Format(@"\..\data{1}\session\sess_{0}",uE.loggedInSessionID, EVVOZO.Bll.Constants.getDataPostfix());
            
            
            // The StreamWriter overwrites any existing file, and the session directory must
            // already exist.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
            sw.WriteLine(sessionElements);
            // Closing flushes the line to disk before the redirect.
            sw.Close();
            
            
            // Redirect back to the main page
            System.Web.Security.FormsAuthentication.RedirectFromLoginPage(uE.userID.ToString(), false);
		}
    }

}
