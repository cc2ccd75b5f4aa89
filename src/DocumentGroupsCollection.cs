/*
 * Loads the group links of one document, limited to one assignment type, a list of group type IDs
 * and the deleted flag, and returns their group IDs as an array.
 */
using EVVOZO.Bll;
using EVVOZO.Dal;
using System.Web;

public class DocumentGroupsCollection : EVVOZO.Dal.xDocumentsGroups_Groups_GroupID_Collections
{
  public DocumentGroupsCollection(int documentId, int[] groupTypeIds, enDocumentAssignmentType assnType, bool getDeleted)
    : base()
  {
    xDocumentsGroups_type = Constants.getDocumentAssignmentType(assnType);
    xDocumentsGroups_documentID = documentId;
    Groups_deleted = getDeleted;
    // Filters must be assigned before this load call.
    this.loadDataByGroupTypeIds(groupTypeIds);
  }

  public int[] getIDs()
  {
    System.Collections.ArrayList _collectionArray = this.getArrayList();
    int[] retVals = new int[_collectionArray.Count];
    int i = 0;
    foreach (xDocumentsGroups _item in _collectionArray)
    {
      retVals[i] = _item.groupID;
      i++;
    }

    return retVals;
  }
}
