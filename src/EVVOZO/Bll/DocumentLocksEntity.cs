/*
 * Exposes DocumentLocks in the Bll namespace; both constructors only forward to the base, the
 * first with a document ID.
 */
using EVVOZO.Dal;
using System.Xml.Serialization;
using System.Web.UI;


namespace EVVOZO.Bll
{
    public class DocumentLocksEntity : DocumentLocks
    {
        public DocumentLocksEntity(int documentID)
            : base(documentID)
        {
        }
        public DocumentLocksEntity()
            : base()
        {
        }

    }
}
