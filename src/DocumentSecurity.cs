/*
 * Decides whether a user may see a document, either for one loaded document or as an SQL query of
 * visible DocumentIDs. isUserAllowedToView checks in order: DCA permission (globally or on one of
 * the document's sites), then the anonymous user, then status alone for documents not marked
 * SPECIFIED, and last ownership, authorship and user or group assignments. getAllowedToViewSql
 * writes the ownership and assignment rules as subqueries built from Constants values, listing the
 * user's group IDs through Array_Extended.implode.
 */
using System;
using EVVOZO.Dal;
using EVVOZO.Bll;

public class DocumentSecurity
{
    public DocumentSecurity()
    {
    }

    /// <summary>
    /// Status is matched case-sensitively against these literals. Pending and approved are open to
    /// every user, and an unknown or null status falls to default and gives false. Example: a
    /// reviewer asking about "review" passes, but asking about "draft" fails unless the user is the
    /// owner or a proxy author.
    /// </summary>
    public static bool hasPermissionToViewStatus(UsersEntity user, String status)
    {
        bool has_permission = false;
        switch (status)
        {
            case "draft":
                if (user.isDocumentOwner || user.isProxyAuthor())
                {
                    has_permission = true;
                }
                break;
            case "review":
            case "processreview":
                if (user.isReviewer || user.alwaysReviewer || user.isDocumentOwner)
                {
                    has_permission = true;
                }
                break;
            case "approval":
            case "processapprove":
                if (user.isApprover || user.alwaysApprover || user.isDocumentOwner)
                {
                    has_permission = true;
                }
                break;
            case "pending":
            case "approved":
                has_permission = true;
                break;
            case "archived":
                if (user.hasPermission(enUserPermissions.ARCHIVED))
                {
                    has_permission = true;
                }
                break;
            default:
                has_permission = false;
                break;
        }
        return has_permission;
    }

    public static bool isUserAllowedToView(DocumentsEntity document, UsersEntity user)
    {
        // Either DCA check grants access before any other rule is tried.
        if ( user.hasPermission( enUserPermissions.DCA ) || hasSubDcaPermission( user, document.siteIDs )) {

            return true;
        }
        // if we're not logged in allow non-private but viewable documents
        else if (user.userID == -1)
        {
            if (document.viewType == Constants.getDocumentViewType(enDocumentViewType.PUBLIC))
            {
                return true;
            }
            return false;
        }

        // Documents not limited to specified readers are decided by their status alone; the
        // assignment checks below apply only to SPECIFIED documents.
        if (document.viewType != Constants.getDocumentViewType(enDocumentViewType.SPECIFIED))
        {
            return hasPermissionToViewStatus(user, document.status);

        }

        // Many ways I can be allowed to view this file
        // owner or assigned to the file.
        if (document.ownerUserID == user.userID)
        {
            return true;
        }
        // If I'm the author

        if (document.createdByUserID == user.userID) {
            return true;
        }

        if (document.allowedUsers.findUserById(user.userID) != null) {
            return true;
        }
        // If I am an allowed group
        if (user.isAssociatedWithGroups(document.allowedGroups.getIDs()))
        {
            return true;
        }

        // Reviewer and approver assignments count only while the status is draft, review or
        // approval; in any other status they grant nothing here.
        string[] status_needs_permission = { Constants.getDocumentStatus(enDocumentStatus.DRAFT), Constants.getDocumentStatus(enDocumentStatus.REVIEW), Constants.getDocumentStatus(enDocumentStatus.APPROVAL) };

        if (Array.IndexOf(status_needs_permission,document.status) > -1)
        {
            // If I am a reviewer or approver
            if (document.reviewerUsers.findUserById(user.userID) != null || document.approverUsers.findUserById(user.userID) != null)
            {
                return true;
            }
            // If I am an associated group
            else if (user.isAssociatedWithGroups(document.reviewerGroups.getIDs()) || user.isAssociatedWithGroups(document.approverGroups.getIDs()))
            {
                return true;
            }
        }
        return false;
    }

    public static bool hasSubDcaPermission( UsersEntity user, System.Collections.ArrayList siteIDs)
    {
        bool has = false;

        // Stops at the first site that grants DCA, and an empty list gives false. Each element
        // must be a boxed int, or the cast throws.
        for (int i = 0; !has && i < siteIDs.Count; i++)
        {
            has = user.hasPermission(enUserPermissions.DCA, (int)siteIDs[i]);
        }
        return has;
    }

    public static string getAllowedToViewSql(UsersEntity user)
    {
        string sql = "";

        // DCA holders and the user with ID -1 get an empty string instead of a query.
        if (!user.hasPermission(enUserPermissions.DCA) && user.userID != -1)
        {
            sql = "SELECT DocumentID FROM Documents WHERE Documents.ViewType <> '" + Constants.getDocumentViewType(enDocumentViewType.SPECIFIED) + "' ";
            

            // Many ways I can be allowed to view this file
            // owner or assigned to the file.
            sql += "OR Documents.OwnerUserID = " + user.userID + " OR Documents.CreatedByUserID = " + user.userID;

            // Matches documents where the user is an allowed reader, or is a reviewer or approver
            // while the document is in draft, review or approval, in the same way as the checks in
            // isUserAllowedToView.
            sql += " OR Documents.DocumentID IN (SELECT xDocumentsUsers.DocumentID FROM xDocumentsUsers INNER JOIN Documents ON xDocumentsUsers.DocumentID = Documents.DocumentID WHERE xDocumentsUsers.UserID = " + user.userID + " AND (xDocumentsUsers.Type = '" + Constants.getDocumentAssignmentType(enDocumentAssignmentType.ALLOWEDREADER) + "' OR ( Documents.Status IN ('" + Constants.getDocumentStatus(enDocumentStatus.DRAFT) + "','" + Constants.getDocumentStatus(enDocumentStatus.REVIEW) + "','" + Constants.getDocumentStatus(enDocumentStatus.APPROVAL) + "') AND xDocumentsUsers.Type IN ('" + Constants.getDocumentAssignmentType(enDocumentAssignmentType.REVIEWER) + "','" + Constants.getDocumentAssignmentType(enDocumentAssignmentType.APPROVER) + "') )))";
            
            // If I am an allowed group

            int[] userGroupTypes = { 1, 2, 7, 10, 4, 13, 8, 11, 9, 12 }; // You must know the enums of the associated usergroup & group types
            string[] sTypes = { "homedept", "jobtitle", "in" };
            // The group IDs fetched here feed the group subquery below.
            UserGroupsCollection user_groups = user.getGroups(userGroupTypes, sTypes);
            int[] user_group_ids = user_groups.getIDs();

            // The group clause is skipped when the user has no groups, because implode would
            // otherwise produce an empty IN () list.
            if (user_group_ids.Length > 0)
            {
                sql += " OR Documents.DocumentID IN (SELECT xDocumentsGroups.DocumentID FROM xDocumentsGroups INNER JOIN Documents ON xDocumentsGroups.DocumentID = Documents.DocumentID WHERE xDocumentsGroups.GroupID IN (" + Array_Extended.implode(user_group_ids, ",") + ") AND (xDocumentsGroups.Type = '" + Constants.getDocumentAssignmentType(enDocumentAssignmentType.ALLOWEDREADER) + "' OR ( Documents.Status IN ('" + Constants.getDocumentStatus(enDocumentStatus.DRAFT) + "','" + Constants.getDocumentStatus(enDocumentStatus.REVIEW) + "','" + Constants.getDocumentStatus(enDocumentStatus.APPROVAL) + "') AND xDocumentsGroups.Type IN ('" + Constants.getDocumentAssignmentType(enDocumentAssignmentType.REVIEWER) + "','" + Constants.getDocumentAssignmentType(enDocumentAssignmentType.APPROVER) + "') )))";
            }
        }
        return sql;
    }
}
