#pragma warning disable 1591

public partial class c_home_dotNet_propertyTreeData {
    
    /// <summary>
    /// data control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Literal data;
}
