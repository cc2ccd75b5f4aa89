/// <summary>
/// Holds one join description: a view and its field, a related table and its field, and a join type
/// string. The constructor stores relatedViewName as relatedTable and relatedFieldName as
/// relatedField. All five stay public read-write, and the class itself builds no SQL and checks no
/// values.
/// </summary>
public class TableRelation {
	private string _viewName;
	
	private string _relatedTable;
	
	private string _viewField;
	
	private string _relatedField;
	
	private string _joinType;
	
	public string viewName {
		get {
			return (this._viewName);
		}
		set {
			this._viewName = value;
		}
	}
	
	public string relatedTable {
		get {
			return (this._relatedTable);
		}
		set {
			this._relatedTable = value;
		}
	}
	
	public string viewField {
		get {
			return (this._viewField);
		}
		set {
			this._viewField = value;
		}
	}
	
	public string relatedField {
		get {
			return (this._relatedField);
		}
		set {
			this._relatedField = value;
		}
	}
	
	public string joinType {
		get {
			return (this._joinType);
		}
		set {
			this._joinType = value;
		}
	}

	public TableRelation(string viewName,string viewField,string relatedViewName,string relatedFieldName,string joinType)
	{
		this.viewName = viewName;
		this.viewField = viewField;
		this.relatedTable = relatedViewName;
		this.relatedField = relatedFieldName;
		this.joinType = joinType;
	}
}
