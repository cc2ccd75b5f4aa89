/*
 * Exposes EVVOZO.Dal.DocumentData in the Bll namespace and passes both constructors straight to
 * the base class.
 */
namespace EVVOZO.Bll
{
    public class DocumentDataEntity : EVVOZO.Dal.DocumentData
    {
        public DocumentDataEntity(int documentID, int segmentID) : base(documentID, segmentID) { }
        public DocumentDataEntity() { }
    }
}
