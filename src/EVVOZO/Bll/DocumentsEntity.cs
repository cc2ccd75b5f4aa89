/*
 * Extends the Documents data class with display and relationship helpers for one document. The
 * date properties return local-time strings, and mode and readerViewType map the stored status and
 * viewType strings to screen values. The collection properties each load the document's user or
 * group assignments for one role the first time they are read, keyed by documentID, and then reuse
 * that result. siteIDs builds on departmentGroups by walking each group up to its parents of group
 * type 3. saveToDisk reads the document's stored segments in segmentID order and writes them one
 * after another into a file.
 */
using System;
using System.Collections;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
    public class DocumentsEntity : EVVOZO.Dal.Documents
    {
        /// <summary>
        /// Builds the entity for an existing documentID through the base class constructor; the
        /// parameterless form leaves the base to its defaults.
        /// </summary>
        public DocumentsEntity(int documentID)
            : base(documentID)
        {
        }
        public DocumentsEntity()
        {
        }

        public string dateApprovedLocal
        {
            get
            {
                // Each of these Local properties passes its stored date and false to
                // LocalDateTime.toLocalTime on every read, so nothing is cached and the result
                // follows the current stored value.
                return LocalDateTime.toLocalTime(dateApproved, false);
            } //get
        }
        public string dateCreatedLocal
        {
            get
            {
                return LocalDateTime.toLocalTime(dateCreated, false);
            } //get
        }
        public string effectiveDateLocal
        {
            get
            {
                return LocalDateTime.toLocalTime(effectiveDate, false);
            } //get
        }
        public string dateSubmitLocal
        {
            get
            {
                return LocalDateTime.toLocalTime(dateSubmit, false);
            } //get
        }
        public string dateExpireLocal
        {
            get
            {
                return LocalDateTime.toLocalTime(dateExpire, false);
            } //get
        }
        public string dateArchivedLocal
        {
            get
            {
                return LocalDateTime.toLocalTime(dateArchived, false);
            } //get
        }
        public DepartmentEntity originatingDepartment
        {
            get
            {
                // A UsersEntity for ownerUserID is built on every read, so the department comes
                // from the owner user, not from the document itself.
                UsersEntity users = new UsersEntity(ownerUserID);
                return users.department;
            }
        } //get
        public string mode
        {
            get
            {
                string scrMode = "";
                
                // Only exact lowercase strings match: draft gives edit, archived gives archived,
                // and any other status, including null or an empty string, gives view.
                if (status == "draft")
                    scrMode = "edit";
                else if (status == "archived")
                    scrMode = "archived";
                else
                    scrMode = "view";

                return scrMode;
            }
        }
        private string _readerViewType;
        public string readerViewType
        {
            get
            {
                // The translated label is cached on the first read. For a viewType outside the
                // three cases the field stays null, so the lookup runs again on each read and null
                // is returned.
                if (_readerViewType == null)
                {
                    switch (viewType)
                    {
                        case "private":
                            _readerViewType = ResourceManager.getString("LANG_COMMON.INTERNAL USERS");
                            break;
                        case "specified":
                            _readerViewType = ResourceManager.getString("LANG_HOME.RV10003");
                            break;
                        case "public":
                            _readerViewType = ResourceManager.getString("LANG_COMMON.GENERAL PUBLIC");
                            break;
                    }
                }

                return _readerViewType;
            }
        }

        private DocumentUsersCollection _allowedUsers;
        public DocumentUsersCollection allowedUsers
        {
            get
            {
                if (_allowedUsers == null)
                {
                    // Users assigned with the ALLOWEDREADER role are fetched on the first access
                    // and kept for the life of this instance, so later assignment changes are not
                    // seen through the same object.
                    _allowedUsers = new DocumentUsersCollection(documentID, enDocumentAssignmentType.ALLOWEDREADER, false);
                }
                return _allowedUsers;
            }
        } //get

        private DocumentGroupsCollection _allowedGroups;
        public DocumentGroupsCollection allowedGroups
        {
            get
            {
                if (_allowedGroups == null)
                {
                    // Only groups of these group type IDs are requested with the ALLOWEDREADER
                    // role; departmentGroups asks for a subset of them (1, 7 and 10) under the IN
                    // role instead.
                    int[] groupTypeIDs = { 1,2,4,7,10,13 };


                    _allowedGroups = new DocumentGroupsCollection(documentID,
                        groupTypeIDs, enDocumentAssignmentType.ALLOWEDREADER, false);
                }
                return _allowedGroups;
            }
        } //get

        private DocumentUsersCollection _readerUsers;

        private DocumentGroupsCollection _readerGroups;

        private DocumentUsersCollection _reviewerUsers;
        public DocumentUsersCollection reviewerUsers
        {
            get
            {
                if (_reviewerUsers == null)
                {
                    // The REVIEWER role uses the same lazy pattern as allowedUsers, cached on the
                    // first read.
                    _reviewerUsers = new DocumentUsersCollection(documentID, enDocumentAssignmentType.REVIEWER, false);
                }
                return _reviewerUsers;
            }
        } //get

        private DocumentGroupsCollection _reviewerGroups;
        public DocumentGroupsCollection reviewerGroups
        {
            get
            {
                if (_reviewerGroups == null)
                {
                    // Reviewer groups use types 8 and 11, while approverGroups uses 9 and 12 with
                    // the APPROVER role.
                    int[] groupTypeIDs = { 8, 11 };
                    _reviewerGroups = new DocumentGroupsCollection(documentID,
                        groupTypeIDs, enDocumentAssignmentType.REVIEWER, false);
                }
                return _reviewerGroups;
            }
        } //get

        private DocumentUsersCollection _approverUsers;
        public DocumentUsersCollection approverUsers
        {
            get
            {
                if (_approverUsers == null)
                {
                    _approverUsers = new DocumentUsersCollection(documentID, enDocumentAssignmentType.APPROVER, false);
                }
                return _approverUsers;
            }
        } //get

        private DocumentGroupsCollection _approverGroups;
        public DocumentGroupsCollection approverGroups
        {
            get
            {
                if (_approverGroups == null)
                {
                    int[] groupTypeIDs = { 9, 12 };
                    _approverGroups = new DocumentGroupsCollection(documentID,
                            groupTypeIDs, enDocumentAssignmentType.APPROVER, false);
                }
                return _approverGroups;
            }
        } //get

        private DocumentGroupsCollection _departmentGroups;
        public DocumentGroupsCollection departmentGroups
        {
            get
            {
                if (_departmentGroups == null)
                {
                    // siteIDs iterates this list and handles type 10 differently from types 1 and
                    // 7, so changing these IDs changes which groups it walks.
                    int[] groupTypeIDs = { 1, 7,10 };
                    _departmentGroups = new DocumentGroupsCollection(documentID,
                            groupTypeIDs, enDocumentAssignmentType.IN, false);


                }
                return _departmentGroups;
            }
        } //get

        private DocumentGroupsCollection _categoryValues;
        public DocumentGroupsCollection categoryValues
        {
            get
            {
                if (_categoryValues == null)
                {
                    // Category values are the document's groups of type 6 under the IN role,
                    // loaded once and cached.
                    int[] groupTypeIDs = { 6 };
                    _categoryValues = new DocumentGroupsCollection(documentID,
                        groupTypeIDs, enDocumentAssignmentType.IN, false);


                }
                return _categoryValues;
            }
        } //get

        public ArrayList siteIDs 
        {
            get
            {
                // A new list is built on each read and duplicates are kept. Two department groups
                // under the same type-3 parent add that parent twice, and an empty
                // departmentGroups gives an empty list.
                ArrayList IDs = new ArrayList();
                foreach (GroupsEntity group in departmentGroups.getArrayList())
                {
                    if (group.groupTypeID != 10)
                    {
                        IDs.AddRange(group.getParents(new int[] { 3 }));
                    }
                    else
                    {
                        // for group type 10, fetch the child groups of type 1
                        // and traverse up from each of them to get the hierarchy
                        ArrayList childGroups = group.getChildren(new int[] { 1 });
                        // A type-10 group with no type-1 children adds nothing to the list.
                        foreach (GroupsEntity child in childGroups)
                            IDs.AddRange(child.getParents(new int[] { 3 }));
                    }
                }
                return IDs;
            } //get

        } //IDs

        /// <summary>
        /// Gets the document from the database, concatenates all file chunks
        /// and saves it to a file.
        /// </summary>
        public bool saveToDisk(string filePath)
        {
            try
            {
                // File.Create replaces any existing file at filePath, and the using block closes
                // the stream even when a write throws.
                using (System.IO.Stream stream = System.IO.File.Create(filePath))
                {
                    DocumentDataCollection document = new DocumentDataCollection();
                    document.documentID = documentID;
                    // The segments must be loaded in ascending segmentID order so the chunks are
                    // joined in sequence; any other order would write the bytes out of place.
                    document.loadData("segmentID asc");
                    foreach (DocumentDataEntity docData in document.getArrayList())
                    {
                        // Each segment's full byte array is appended directly after the previous
                        // one, with no separator.
                        stream.Write(docData.data, 0, docData.data.Length);
                    }
                    stream.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // True is reached only after every segment has been written; any failure leaves this
            // method through an exception instead.
            return true;
        }

        public void submitDoc()
        {

        }

    } //DocumentsEntity
} //namespace
