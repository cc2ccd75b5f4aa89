/*
 * Presents a group under site names: siteID and siteName read the inherited groupID and groupName,
 * and the ID constructor passes its argument straight to the base.
 */
using EVVOZO.Bll;

/// <summary>
/// Summary description for SiteEntity
/// </summary>
public class SiteEntity:GroupsEntity
{
	public SiteEntity()
	{
	}

    public SiteEntity(int siteID): base(siteID)
    {
        
    }

    public int siteID
    {
        get
        {
            return groupID;
        }
    }

    public string siteName
    {
        get
        {
            return groupName;
        }
    }

}
