/*
 * Maps one row of the Messages table to an object whose setters record which fields were assigned,
 * and builds SQL text from those records. The key constructor sets messageID and calls loadData.
 * loadData turns the flagged fields into a where clause, reads the first matching row through
 * DB.getDataSet, copies it in through the setters and then clears every flag. save inserts or
 * updates only the fields flagged since the last load or save, choosing by isNew, and delete
 * removes the row by messageID.
 */
using System;
using System.Data;
namespace EVVOZO.Dal{
public class Messages{
	/// <summary>
	/// True when save should insert. The parameterless constructor sets it, and so does a load that
	/// finds no row; a load that finds a row or a finished insert clears it.
	/// </summary>
	bool isNew=false;
	string _body;
	bool bodyChanged=false;
	public string body{
		get{
			return _body;
		}
		set{
			_body=value;
			bodyChanged=true;
		}
	}
	DateTime? _dateTimeSent;
	bool dateTimeSentChanged=false;
	public DateTime? dateTimeSent{
		get{
			return _dateTimeSent;
		}
		set{
			_dateTimeSent=value;
			dateTimeSentChanged=true;
		}
	}
	int _deleted;
	bool deletedChanged=false;
	public int deleted{
		get{
			return _deleted;
		}
		set{
			_deleted=value;
			deletedChanged=true;
		}
	}
	int _documentID;
	bool documentIDChanged=false;
	public int documentID{
		get{
			return _documentID;
		}
		set{
			_documentID=value;
			documentIDChanged=true;
		}
	}
	int _messageID;
	bool messageIDChanged=false;
	public int messageID{
		get{
			return _messageID;
		}
		set{
			_messageID=value;
			messageIDChanged=true;
		}
	}
	string _sendStatus;
	bool sendStatusChanged=false;
	public string sendStatus{
		get{
			return _sendStatus;
		}
		set{
			_sendStatus=value;
			sendStatusChanged=true;
		}
	}
	string _subject;
	bool subjectChanged=false;
	public string subject{
		get{
			return _subject;
		}
		set{
			_subject=value;
			subjectChanged=true;
		}
	}
	int _unread;
	bool unreadChanged=false;
	public int unread{
		get{
			return _unread;
		}
		set{
			_unread=value;
			unreadChanged=true;
		}
	}
	int _userID;
	bool userIDChanged=false;
	public int userID{
		get{
			return _userID;
		}
		set{
			_userID=value;
			userIDChanged=true;
		}
	}
	/// <summary>
	/// Loads by key. Setting messageID first raises its flag, so the where clause becomes
	/// Messages.messageID={key}. When no row matches, the object stays new.
	/// </summary>
	public Messages(int messageID){
		this.messageID=messageID;
		loadData();
	}
	public Messages(){
		isNew=true;
	}
	/// <summary>
	/// The where clause comes from every flagged field, so calling this after setting other
	/// properties filters on all of them. Only the first returned row is kept.
	/// </summary>
	public void loadData(){
		string whereClause=generateWhereClause();
		string sql=string.Format("select Messages.Body,Messages.DateTimeSent,Messages.Deleted,Messages.DocumentID,Messages.MessageID,Messages.SendStatus,Messages.Subject,Messages.Unread,Messages.UserID from Messages where {0}",whereClause);
		DataSet ds=DB.getDataSet(sql);
		assignClassVarsFromDataSet(ds);
		// The copy above goes through the setters and raises each loaded field's flag. Without
		// this reset, a following save would rewrite every loaded column.
		cleanVars();
	}
	public void delete(){
		// Uses the messageID held now, whether it was loaded, assigned or returned by an insert.
		string cmd=string.Format("delete from Messages where  messageID="+messageID+" ");
		DB.execute(cmd);
	}
	public void save(){
		// On insert, messageID is never listed, because DB.executeWithIdentity returns the new
		// key. Ints go through Convert.ToInt32 and strings through DB.fixQuotes.
		if(isNew==true){
			string fields="";
			string vals="";
			if(bodyChanged){
				fields+="body,";
				vals+=string.Format("{0},",DB.fixQuotes(body));
			}
			if(dateTimeSentChanged){
				fields+="dateTimeSent,";
				vals+=string.Format("{0},",DB.getDateFormat(dateTimeSent));
			}
			if(deletedChanged){
				fields+="deleted,";
				vals+=string.Format("{0},",Convert.ToInt32(deleted));
			}
			if(documentIDChanged){
				fields+="documentID,";
				vals+=string.Format("{0},",Convert.ToInt32(documentID));
			}
			if(sendStatusChanged){
				fields+="sendStatus,";
				vals+=string.Format("{0},",DB.fixQuotes(sendStatus));
			}
			if(subjectChanged){
				fields+="subject,";
				vals+=string.Format("{0},",DB.fixQuotes(subject));
			}
			if(unreadChanged){
				fields+="unread,";
				vals+=string.Format("{0},",Convert.ToInt32(unread));
			}
			if(userIDChanged){
				fields+="userID,";
				vals+=string.Format("{0},",Convert.ToInt32(userID));
			}
			fields=fields.Trim(','); vals=vals.Trim(',');
			string sql=string.Format("insert into Messages ({0}) values ({1}) ",fields,vals);
			// Storing the returned key through the setter raises messageIDChanged. cleanVars
			// clears it with the others before isNew goes false, so a later save updates this row.
			messageID=DB.executeWithIdentity(sql);
			cleanVars(); isNew=false; return;
		}
		// On update, each flagged field adds name=value. messageID is included only if it was
		// assigned after the last load or save, while the where clause always uses the current
		// messageID.
		string updateClause="";
		if(bodyChanged){
			updateClause+=string.Format("body={0},",DB.fixQuotes(body));
		}
		if(dateTimeSentChanged){
			updateClause+=string.Format("dateTimeSent={0},",DB.getDateFormat(dateTimeSent));
		}
		if(deletedChanged){
			updateClause+=string.Format("deleted={0},",deleted);
		}
		if(documentIDChanged){
			updateClause+=string.Format("documentID={0},",documentID);
		}
		if(messageIDChanged){
			updateClause+=string.Format("messageID={0},",messageID);
		}
		if(sendStatusChanged){
			updateClause+=string.Format("sendStatus={0},",DB.fixQuotes(sendStatus));
		}
		if(subjectChanged){
			updateClause+=string.Format("subject={0},",DB.fixQuotes(subject));
		}
		if(unreadChanged){
			updateClause+=string.Format("unread={0},",unread);
		}
		if(userIDChanged){
			updateClause+=string.Format("userID={0},",userID);
		}
		updateClause=updateClause.Trim(',');
		string cmd=string.Format("update Messages set {0} ",updateClause);
		string condClause=string.Format("messageID={0} ",messageID);
		DB.execute(cmd+" where "+condClause);
		cleanVars();
	}
	private void cleanVars(){
		bodyChanged=false;
		dateTimeSentChanged=false;
		deletedChanged=false;
		documentIDChanged=false;
		messageIDChanged=false;
		sendStatusChanged=false;
		subjectChanged=false;
		unreadChanged=false;
		userIDChanged=false;
	}
	/// <summary>
	/// Joins a condition with "and" for each flagged field. For example, with only messageID=5 set
	/// the text is "Messages.messageID=5 and ", and cutting the last four characters leaves
	/// "Messages.messageID=5 ". The result stays empty when no field is flagged.
	/// </summary>
	private string generateWhereClause(){
		string whereClause="";
		if(bodyChanged){
			whereClause+=string.Format("Messages.body={0} and ",DB.fixQuotes(body));
		}
		if(dateTimeSentChanged){
			whereClause+=string.Format("Messages.dateTimeSent={0} and ",DB.getDateFormat(dateTimeSent));
		}
		if(deletedChanged){
			whereClause+=string.Format("Messages.deleted={0} and ",deleted);
		}
		if(documentIDChanged){
			whereClause+=string.Format("Messages.documentID={0} and ",documentID);
		}
		if(messageIDChanged){
			whereClause+=string.Format("Messages.messageID={0} and ",messageID);
		}
		if(sendStatusChanged){
			whereClause+=string.Format("Messages.sendStatus={0} and ",DB.fixQuotes(sendStatus));
		}
		if(subjectChanged){
			whereClause+=string.Format("Messages.subject={0} and ",DB.fixQuotes(subject));
		}
		if(unreadChanged){
			whereClause+=string.Format("Messages.unread={0} and ",unread);
		}
		if(userIDChanged){
			whereClause+=string.Format("Messages.userID={0} and ",userID);
		}
		if ( whereClause.Length > 4 )
			whereClause=whereClause.Substring(0,whereClause.Length-4);
		return whereClause;
		}
		/// <summary>
		/// Converts a raw column value according to a type name. For bool, "1" or any casing of
		/// "true" gives true. For DateTime?, the exact text 0/0/0000 0:00:00 AM gives null and
		/// anything else is parsed. Any other name returns the value untouched, so the caller's
		/// unboxing cast needs the column's exact CLR type.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object retVal = null;
			switch (expectedType){
				case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") {
						retVal=true;
					}else{
						retVal=false;
					}
			break;
			case "DateTime?":
				if ( fromValue.ToString() == "0/0/0000 0:00:00 AM" )
					retVal = null;
				else
					retVal=DateTime.Parse(fromValue.ToString());
			break;
			default:
				retVal=fromValue;
				break;
		}
		return retVal;
	}
	/// <summary>
	/// Reads only row 0 of the table named ds, looking columns up by their lower-case names. DBNull
	/// values are skipped, so those properties keep their prior values and stay unflagged.
	/// </summary>
	private void assignClassVarsFromDataSet(DataSet ds){
		if(ds.Tables["ds"].Rows.Count>0){
			isNew=false;
			if (ds.Tables["ds"].Rows[0]["body"] != System.DBNull.Value){
				body=(string)assignVar(ds.Tables["ds"].Rows[0]["body"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["dateTimeSent"] != System.DBNull.Value){
				dateTimeSent=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateTimeSent"],"DateTime?");
			}
			if (ds.Tables["ds"].Rows[0]["deleted"] != System.DBNull.Value){
				deleted=(int)assignVar(ds.Tables["ds"].Rows[0]["deleted"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["documentID"] != System.DBNull.Value){
				documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["documentID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["messageID"] != System.DBNull.Value){
				messageID=(int)assignVar(ds.Tables["ds"].Rows[0]["messageID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["sendStatus"] != System.DBNull.Value){
				sendStatus=(string)assignVar(ds.Tables["ds"].Rows[0]["sendStatus"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["subject"] != System.DBNull.Value){
				subject=(string)assignVar(ds.Tables["ds"].Rows[0]["subject"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["unread"] != System.DBNull.Value){
				unread=(int)assignVar(ds.Tables["ds"].Rows[0]["unread"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["userID"] != System.DBNull.Value){
				userID=(int)assignVar(ds.Tables["ds"].Rows[0]["userID"],"int");
			}
		} else {
			isNew=true;
			}
	}
}
}
