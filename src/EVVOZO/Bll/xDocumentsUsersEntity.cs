/*
 * Business-layer type over the xDocumentsUsers data class whose two constructors pass everything
 * to the base unchanged.
 */
namespace EVVOZO.Bll
{
    public class xDocumentsUsersEntity : EVVOZO.Dal.xDocumentsUsers
    {
        public xDocumentsUsersEntity(int documentID,int internalProcessNumber,int processLevel,string type,int userID):base(documentID,internalProcessNumber,processLevel,type,userID){

        }
        public xDocumentsUsersEntity(){

        }
    }
}
