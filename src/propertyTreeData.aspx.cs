/*
 * Builds a plain-text listing of one level of a document property tree and writes it into the
 * page's data control. Page_Load reads the query string and works out the tree level, then calls
 * printTreeNodes. printTreeNodes loads the current user and two display settings, sets up a
 * PropertyTree and finds the parent group through getParentID. It then writes one
 * caret-terminated, pipe-separated line per group. getAllNodeText supplies the label for the
 * leading "all" entry that non-custom arrangements get.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVVOZO.Bll;
using EVVOZO.Dal;

public partial class c_home_dotNet_propertyTreeData : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        int treeLevel = 1;
        string selectedTreeNodes = "";
        if (Request.QueryString["IDList"] != null)
        {
            // The level is one past the number of selected IDs. For example, IDList "4_9" splits
            // into two parts, giving level 3, and with no IDList the level stays 1.
            treeLevel = Request.QueryString["IDList"].Split('_').Length + 1;
            selectedTreeNodes = Request.QueryString["IDList"];
        }
        // Int32.Parse throws if siteid is missing or not numeric. selArrangeBy must be present
        // too, because printTreeNodes calls StartsWith and Split on it.
        this.data.Text = printTreeNodes(Int32.Parse(Request.QueryString["siteid"]), Request.QueryString["selArrangeBy"], Request.QueryString["status"], treeLevel, selectedTreeNodes);
    }

    public string printTreeNodes(int siteID, string selectedArrangement, string status, int treeLevel, string selectedTreeNodes)
    {
        // The authenticated identity name is parsed as the numeric user ID, so a non-numeric name
        // throws here.
        UsersEntity usersEntity = UserEntityCache.getUsersEntity(Int32.Parse(this.Page.User.Identity.Name));

        bool showAll = true;
        SettingsEntity settings = new SettingsEntity(enDBSettingNames.ARRLIST_SHOW_DOCUMENT_COUNT);
        // A null setting value keeps the default above. Otherwise the value is unboxed to bool,
        // which throws if it is stored as any other type.
        if (settings.settingValue != null)
        {
            showAll = (bool)settings.settingValue;
        }
        bool showEmptyGroups = false;
        settings = new SettingsEntity(enDBSettingNames.ARRLIST_SHOW_ALL_ITEMS);
        if (settings.settingValue != null)
        {
            showEmptyGroups = (bool)settings.settingValue;
        }
        PropertyTree propertyTree = PropertyTree.setupPropertyTree(usersEntity, siteID, selectedArrangement, status, selectedTreeNodes, showAll, showEmptyGroups);

        int parentID = 0;
        bool hasMore = false;
        // Custom arrangements have the form "custom:<id>", and the number after the colon selects
        // the CustomArrangeByEntity.
        if (selectedArrangement.StartsWith("custom"))
        {
            CustomArrangeByEntity customArrangeByEntity = new CustomArrangeByEntity(Int32.Parse(selectedArrangement.Split(':')[1]));
            // The flag starts true and is cleared when the next tree level is none, or at level 3.
            // It decides the leading 1 or 0 that marks a node as expandable.
            hasMore = true;
            switch (treeLevel)
            {
                case 1:
                    if (propertyTree.level2 == PropertyTreeLevel.none)
                    {
                        hasMore = false;
                    }
                    // Level 1 passes level1 even when it is null, in which case getParentID
                    // returns 0.
                    parentID = getParentID(customArrangeByEntity.level1, siteID);
                    break;
                case 2:
                    if (customArrangeByEntity.level2 != null)
                    {
                        parentID = getParentID(customArrangeByEntity.level2, siteID);
                    }
                    if (propertyTree.level3 == PropertyTreeLevel.none)
                    {
                        hasMore = false;
                    }
                    break;
                case 3:
                    if (customArrangeByEntity.level3 != null)
                    {
                        parentID = getParentID(customArrangeByEntity.level3, siteID);
                    }
                    hasMore = false;
                    break;
            }
        }
        else
        {
            // Non-custom arrangements have a single level, so their nodes are never marked
            // expandable.
            parentID = getParentID(selectedArrangement, siteID);
            hasMore = false;
        }

        ArrayList groupList;
        if (status == Constants.getDocumentStatus(enDocumentStatus.ARCHIVED))
        {
            groupList = propertyTree.getGroups(treeLevel, parentID, true); // include obsolete in the groups count
        }
        else
        {
            groupList = propertyTree.getGroups(treeLevel, parentID);
        }
        StringBuilder xmlString = new StringBuilder(1500);
        if (status == "draft")
        { // add unfiled link
            // The unfiled entry is added only for arrangements without a colon. For example,
            // "dept" gets it but "custom:5" does not.
            if (selectedArrangement.Split(':').Length == 1)
            {
                xmlString.AppendFormat("0|unfiled|[{0}]|1^\r\n", ResourceManager.getString("LANG_COMMON.UNFILED"));
            }
        }
        if (!selectedArrangement.StartsWith("custom"))
        {
            xmlString.AppendFormat("0|all|[{0}]|1^\r\n", getAllNodeText(selectedArrangement));
        }

        // Each group line reads expand flag|id|name|type|count^ followed by CRLF. For example, an
        // expandable, non-archived group 10 named Sales with 7 documents gives "1|10|Sales|3|7^".
        foreach (PropertyTreeItem item in groupList)
        {
            string itemType = "3";
            if (item.propertyArchived)
            {
                itemType = "2";
            }
            if (hasMore)
            {
                xmlString.Append("1");
            }
            else
            {
                xmlString.Append("0");
            }
            xmlString.AppendFormat("|{0}|{1}|{2}|{3}^\r\n", item.propertyID, item.propertyName, itemType, item.documentCount);
        }

        return xmlString.ToString();
    }

    // this function gets the id of the selected group (level 1, 2, 3) so the arraging by groups can be formed from this property
    private int getParentID(string propertyLevel, int siteID)
    {
        int parentID = 0; // by default we will show all groups
        if (propertyLevel != null)
        {
            string[] specifiedParentID = propertyLevel.Split(':');
            if (specifiedParentID.Length == 2)
            { // 2 means that someone has selected a group to show ie propertyLevel = "dept:10", the 10 being the departmentID
                parentID = Int32.Parse(specifiedParentID[1]);
            }
            else
            {
                // With no group selected, as in plain "dept", the site ID becomes the parent so
                // that all groups of the site are listed.
                parentID = siteID;
            }
        }
        return parentID;
    }


    protected string getAllNodeText(string selectedArrangement)
    {
        string nodeText = "";
        // Only the text before the first colon picks the label. Any unrecognised key is treated as
        // a group arrangement.
        switch (selectedArrangement.Split(':')[0])
        {
            case "dept":
                nodeText = ResourceManager.getString("LANG_HOME.home005");
                nodeText = nodeText.Replace("%1%", ResourceManager.getString("LANG_COMMON.DEPARTMENTS"));
                break;
            case "docowner":
                nodeText = ResourceManager.getString("LANG_HOME.home005");
                nodeText = nodeText.Replace("%1%", ResourceManager.getString("LANG_COMMON.DOCUMENT OWNERS"));
                break;
            case "reviewer":
                nodeText = ResourceManager.getString("LANG_HOME.home005");
                nodeText = nodeText.Replace("%1%", ResourceManager.getString("LANG_COMMON.REVIEWERS"));
                break;
            case "approver":
                nodeText = ResourceManager.getString("LANG_HOME.home005");
                nodeText = nodeText.Replace("%1%", ResourceManager.getString("LANG_COMMON.APPROVERS"));
                break;
            default:
                // This branch needs the form "key:<groupID>". A value with no colon makes the [1]
                // index throw, and a non-numeric ID makes Int32.Parse throw.
                GroupsEntity groupsEntity = new GroupsEntity(Int32.Parse(selectedArrangement.Split(':')[1]));
                nodeText = ResourceManager.getString("LANG_HOME.home005").Replace("%1%", groupsEntity.groupName); ;
                break;
        }

        return nodeText;
    }
}
