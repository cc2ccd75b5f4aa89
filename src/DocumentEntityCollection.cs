/// <summary>
/// Exposes the DocumentsCollection base under this type, adding only an empty constructor.
/// </summary>
public class DocumentEntityCollection : EVVOZO.Dal.DocumentsCollection
{
    public DocumentEntityCollection()
    {
       
    }
}
