namespace EVVOZO.Dal
{

	using System;
	using EVVOZO.Bll;

/// <summary>
/// This class is the base class for PPM.Bll.xUsersUsersEntity.
/// This class is where all the standard methods, queries and
/// general logic should be.
/// 
/// How to use this base file:
/// 1- Do not make changes to this class. If this gets regenerated all changes you made will be lost
/// 2- Make a file in PPM.Dal called xxx.cs that inherits from this
///    class and add your own methods there
/// 
/// 
/// This is the behavior:
/// Metodos disponibles todo el tiempo:
/// BLL.loadData
/// BLL.save 
/// BLL.delete
/// 
/// cuestion: si no existe: save el INSERT
/// cuestion: si existe: save el UPDATE
/// 
/// Tabla de la applicacion: xUsersUsers
/// </summary>
    public class xUsersUsers {
	#region members
		/// <summary>
		/// True only after the parameterless constructor or after a load that found no row. save
		/// uses it to choose between insert and update.
		/// </summary>
		private bool isNew;
		private int _childUserID;
		private bool childUserIDChanged;
		private int _parentUserID;
		private bool parentUserIDChanged;
		private System.String _type;
		private bool typeChanged;
		/// <summary>
		/// Key values as last loaded or saved. The update's where clause uses these, so changing a
		/// key column still targets the stored row.
		/// </summary>
		private int _origChildUserID;
		private int _origParentUserID;
		private System.String _origType;

	#endregion members
	#region properties
		public int childUserID {
			get{ return _childUserID;}
			set {
				_childUserID=value;
				childUserIDChanged=true;
			}
		}
		public int parentUserID {
			get{ return _parentUserID;}
			set {
				_parentUserID=value;
				parentUserIDChanged=true;
			}
		}
		public System.String type {
			get{ return _type;}
			set {
				_type=value;
				typeChanged=true;
			}
		}
	#endregion properties

/// <summary>
/// The constructor requires all the primary keys of the object.
/// </summary>
		public xUsersUsers(int childUserID, int parentUserID, System.String type) {
			// Setting through the properties flags all three keys, so loadData filters on them. If
			// no row exists, the flags stay set and save inserts all three.
			this.childUserID = childUserID;
			this.parentUserID = parentUserID;
			this.type = type;
			loadData();
		} //end of special constructor

/// <summary>
/// Creates a new Business Entity
/// </summary>
		public xUsersUsers() {
			isNew = true;
		}

	#region load_methods

/// <summary>
/// Reads from Database and loads variables from one row in xUsersUsers 
/// This method loads its data with the following query:
/// select xUsersUsers.ChildUserID,xUsersUsers.ParentUserID,xUsersUsers.Type from xUsersUsers where  xUsersUsers.childUserID={0} and  xUsersUsers.parentUserID={1} and  xUsersUsers.type={2} 
/// </summary>
		public void loadData(){
			string where = generateWhereClause();

			//Gets Data
			string SQL = string.Format("select xUsersUsers.ChildUserID,xUsersUsers.ParentUserID,xUsersUsers.Type from xUsersUsers where {0}", where);
			System.Data.DataSet ds = DB.getDataSet(SQL);

			assignClassVarsFromDataSet(ds);
			// The loader assigns through the setters and flags every column again. cleanVars
			// resets them, but only when a row was found, so an unsaved key stays flagged for
			// insert.
			if (!isNew) {
				cleanVars();
			}
		}

	#endregion load_methods

	#region insert_update

/// <summary>
/// Deletes from Database
/// </summary>
		public void delete(){
			//Removes record from database
			string SQL = string.Format("delete from xUsersUsers where  childUserID=" + childUserID + " and  parentUserID=" + parentUserID + " and  type=" + DB.fixQuotes(type) );
			// Matches on the current property values, not the originals captured at load.
			DB.execute(SQL);
		}

/// <summary>
/// Saves to Database
/// </summary>
		public void save() {
			if (isNew) {
				//update the underlying table
				string fields = "";
				string values = "";

				if (childUserIDChanged) {
					fields += "childUserID,";
					values += string.Format("{0},", System.Convert.ToInt32(childUserID));
				}
				if (parentUserIDChanged) {
					fields += "parentUserID,";
					values += string.Format("{0},", System.Convert.ToInt32(parentUserID));
				}
				if (typeChanged) {
					fields += "type,";
					values += string.Format("{0},", DB.fixQuotes(type));
				}
				// Trim drops the trailing comma: "childUserID,type," becomes "childUserID,type".
				fields = fields.Trim(',');
				values = values.Trim(',');
				string SQL = string.Format("insert into xUsersUsers ({0}) values ({1}) ", fields, values);
				DB.execute(SQL);

				cleanVars();
				isNew = false;
			} else {
				//update the underlying table
				string fields = "";
				if (childUserIDChanged) {
					fields += string.Format("childUserID={0},", childUserID);
				}
				if (parentUserIDChanged) {
					fields += string.Format("parentUserID={0},", parentUserID);
				}
				if (typeChanged) {
					fields += string.Format("type={0},", DB.fixQuotes(type));
				}
				fields = fields.Trim(',');
				// With nothing changed, no statement runs and the originals stay as they were.
				if (fields.Length == 0) {
					return;
				}
				string SQL = string.Format("update xUsersUsers set {0} ", fields);

				// Example: a row loaded as 3, 9, 'A' with type set to 'B' gives "set type='B'" and
				// a where clause on 3, 9 and the old 'A'.
				string where = string.Format("childUserID={0} and parentUserID={1} and type={2} ", _origChildUserID, _origParentUserID, DB.fixQuotes(_origType));
				DB.execute(string.Format("{0} where {1}", SQL, where));

				cleanVars();
			}
		}

/// <summary>
/// Indicates that nothing has been changed on this object
/// </summary>
		private void cleanVars(){
			childUserIDChanged=false;
			parentUserIDChanged=false;
			typeChanged=false;
			// From here on the current values are the row as stored, so the next update looks it
			// up by them.
			_origChildUserID=_childUserID;
			_origParentUserID=_parentUserID;
			_origType=_type;
		}

	#endregion insert_update

/// <summary>
/// Generates where clause
/// </summary>
/// <returns></returns>
		private string generateWhereClause(){
			string where = "";
			if (childUserIDChanged) {
				//it is numeric
				where += string.Format("xUsersUsers.childUserID={0} and ", childUserID);
			}
			if (parentUserIDChanged) {
				//it is numeric
				where += string.Format("xUsersUsers.parentUserID={0} and ", parentUserID);
			}
			if (typeChanged) {
				//Char is not numeric
				where += string.Format("xUsersUsers.type={0} and ", DB.fixQuotes(type));
			}
			//Limpiando el Where
			if (where.Length > 4){
				where = where.Substring(0,where.Length - 4);
			} 
			return where;
		} //end of generateWhereClause()

/// <summary>
/// Assigns a value using the expected type
/// </summary>
/// <param name="fromValue">Value to assign from</param>
/// <param name="expectedType">Returned type expected</param>
/// <returns></returns>
		private System.Object assignVar(System.Object fromValue, string expectedType){
			System.Object toValue = null;
			switch(expectedType){
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true"){
						toValue = true;
					}else{
						toValue = false;
					}
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
						toValue = null;
					}else{
						toValue = System.DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}

/// <summary>
/// Assigns local variables from a select clause sql execution
/// </summary>
/// <param name="ds">DataSet with data</param>
		private void assignClassVarsFromDataSet(System.Data.DataSet ds){
			if (ds.Tables["ds"].Rows.Count > 0){
				isNew=false;
				// DataRow column lookup falls back to a case-insensitive match, so "childUserID"
				// finds the ChildUserID column selected above.
				if (ds.Tables["ds"].Rows[0]["childUserID"] != System.DBNull.Value){
					childUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["childUserID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["parentUserID"] != System.DBNull.Value){
					parentUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["parentUserID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["type"] != System.DBNull.Value){
					type = (System.String)assignVar(ds.Tables["ds"].Rows[0]["type"], "string");
				}
			}else{
				isNew = true;
			}
		} //end of assignClassVarsFromDataSet()
	} //end of class
} //end of namespace
