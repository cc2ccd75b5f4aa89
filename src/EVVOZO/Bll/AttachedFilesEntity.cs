/*
 * Exposes the AttachedFiles data-access class in the Bll namespace, passing an ID or nothing
 * straight to the matching base constructor.
 */
using EVVOZO.Dal;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web;

namespace EVVOZO.Bll
{
    public class AttachedFilesEntity : AttachedFiles
    {
        public AttachedFilesEntity(int attachedFileID)
            : base(attachedFileID)
        {
        }


        public AttachedFilesEntity()
            : base()
        {
        }

    }

}
