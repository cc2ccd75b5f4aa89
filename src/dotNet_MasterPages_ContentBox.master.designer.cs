#pragma warning disable 1591

/// <summary>
///dotNet_MasterPages_ContentBox 的 Control 類別。
///</summary>
/// <remarks>
///此類別是以自動方式產生。
///</remarks>
public partial class dotNet_MasterPages_ContentBox {
    
    /// <summary>
    ///ContentTitle 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///已將宣告從 Designer 檔案移至 Code-Behind 檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentTitle;
    
    /// <summary>
    ///ContentHelp 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///已將宣告從 Designer 檔案移至 Code-Behind 檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentHelp;
    
    /// <summary>
    ///panelHelp 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///已將宣告從 Designer 檔案移至 Code-Behind 檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Panel panelHelp;
    
    /// <summary>
    ///ContentBody 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///已將宣告從 Designer 檔案移至 Code-Behind 檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentBody;
    
    /// <summary>
    ///form1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///已將宣告從 Designer 檔案移至 Code-Behind 檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
#pragma warning restore 1591
