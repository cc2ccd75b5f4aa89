using EVVOZO.Bll;
using EVVOZO.Dal;

public class DocList
{
    private UsersEntity _user;
    private DocumentFilter _docFilter;
    private DocumentsCollection documents;
    
    /// <summary>
    /// Pass filter = null when filter is not used
    /// </summary>
    /// <param name="user">user for security reasons</param>
    /// <param name="docFilter">Document filter or null when we want all</param>
    /// <param name="orderByFields">The order by fields string</param>
    public DocList(UsersEntity user, DocumentFilter docFilter, string orderByFields)
    {
        _docFilter = docFilter;
        _user = user;
        bool filter = false;
        
        documents = new DocumentsCollection();
        documents.deleted = false;
        documents.archived = false;
        // Security SQL is set whether or not a filter is given.
        string security = DocumentSecurity.getAllowedToViewSql(user);
        documents.securitySQL = security;
        
        // Without a filter, filterSQL stays unset and loadData is told filter is false.
        if (docFilter != null)
        {
            documents.filterSQL = docFilter.getSQL();
            filter = true; 
        }
        
        // orderByFields is appended as-is after "order by ", so it must be a non-empty field list.
        documents.loadData(true, filter, "order by " + orderByFields);        
    }
    

   
    public System.Collections.ArrayList getArrayList()
    {
        return documents.getArrayList();
    }
    
    
   
}
