/*
 * Exposes the data-access link record to the business layer, forwarding both constructors to it
 * unchanged.
 */
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	public class xDocumentsDocumentsEntity : xDocumentsDocuments
	{
		public  xDocumentsDocumentsEntity(int childDocumentID, int parentDocumentID, string type)
		: base(childDocumentID, parentDocumentID, type)
		{
		}

		
		public xDocumentsDocumentsEntity():base()
		{
		}
        
	}
}
