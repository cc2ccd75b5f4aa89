/*
 * Builds one Log record for an action taken by the current request's user and inserts it through
 * the inherited save. Constants turns the caller's enums into stored strings. The relationship
 * decides which document, user or group columns receive the two generic ids.
 */
using System;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	public class LogEntity : Log
	{
		public LogEntity(int logID):base(logID){}

		public LogEntity(){}

		 public static void addLogEntry(enLogActions action, enLogRelationships relationship, int id1, int id2, string assnType = null, String textValue = null)
		{
		    System.Web.UI.Page page = new System.Web.UI.Page();

		    LogEntity logEntry = new LogEntity();
		    // The identity name must parse as an integer; otherwise int.Parse throws a
		    // FormatException and nothing is saved.
		    logEntry.doneByUserID = int.Parse(page.User.Identity.Name);
		    logEntry.action = Constants.getLogAction(action);
		    logEntry.relationship = Constants.getLogRelationship(relationship);
		    logEntry.occuredDateTime = DateTime.UtcNow;

		    if (textValue != null)
		    {
			logEntry.textValue = textValue;
		    }

            // A null assnType or textValue leaves its changed flag unset, so that column is left
            // out of the insert.
            if (assnType != null)
            {
                logEntry.assnType = assnType;
            }

		    // Only the columns assigned here are flagged and inserted. A relationship not listed
		    // stores neither id. For example, DOCUSER with id1=5 and id2=9 sets documentID1=5 and
		    // userID2=9 and ignores the other id columns.
		    switch (relationship)
		    {
		        case enLogRelationships.GROUP:
			logEntry.groupID1 = id1;
			break;
		case enLogRelationships.DOC:
			logEntry.documentID1 = id1;
			break;
		case enLogRelationships.USER:
			logEntry.userID1 = id1;
			break;
		case enLogRelationships.PARENTDOCCHILDDOC:
			logEntry.documentID1 = id1;
			logEntry.documentID2 = id2;
			break;
		case enLogRelationships.DOCUSER:
			logEntry.documentID1 = id1;
			logEntry.userID2 = id2;
			break;
		case enLogRelationships.USERGROUP:
			logEntry.userID1 = id1;
			logEntry.groupID2 = id2;
			break;
		case enLogRelationships.DOCGROUP:
			logEntry.documentID1 = id1;
			logEntry.groupID2 = id2;
			break;
		case  enLogRelationships.PARENTGRPCHILDGRP:
			logEntry.groupID1 = id1;
			logEntry.groupID2 = id2;
			break;
		case  enLogRelationships.PARENTUSERCHILDUSER:
			logEntry.userID1 =  id1;
			logEntry.userID2 = id2;
			break;

		    }

		    logEntry.save();
		}
	}
}
