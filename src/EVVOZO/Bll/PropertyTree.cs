/*
 * Builds the levels of a document navigation tree and, for a chosen level, the list of nodes shown
 * at that level with optional per-node document counts. A tree is configured from up to three
 * level kinds, usually through setupPropertyTree, which also builds the DocumentFilter from the
 * selected node path, the site, the document status and, for user ID -1, public viewing. getGroups
 * dispatches on the level kind to a retrieval method. That method runs a counting SQL query
 * limited by the filter and by the user's allowed-to-view documents, loads candidate entities from
 * a collection, and joins counts to candidates by ID. showAllItems decides whether zero-count
 * nodes are kept, and showDocumentCount decides whether counts are reported. filter must be set
 * before getGroups reaches any level other than categories, because every counting query embeds
 * it.
 */
using System;
using System.Collections;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	/// <summary>
	/// Summary description for PropertyTree.
	/// </summary>
	public class PropertyTree
	{
		#region variables and properties

		/// <summary>
		/// Level kinds by tree depth after expansion, with slot 0 as the root level; unused slots
		/// keep the enum's default value. Each categories level takes two slots, so the three
		/// constructor levels fit only if at most one of them is categories.
		/// </summary>
		private PropertyTreeLevel[] _levelType = new PropertyTreeLevel[4];
		/// <summary>
		/// Its allowed-to-view SQL restricts the counting queries of the people levels,
		/// getDepartments and getCategoryValues.
		/// </summary>
		private UsersEntity _user;
		/// <summary>
		/// Site group whose departments getDepartments and getArchivedDepartments list; the people
		/// levels take their site from getGroups' parentID instead.
		/// </summary>
		private int _siteID;
		/// <summary>
		/// When false, counted items are still built, but their documentCount is set to 0.
		/// </summary>
		private bool _showDocumentCount;
		/// <summary>
		/// When true, nodes with no matching documents are listed too; when false, only nodes with
		/// a count above 0 are kept.
		/// </summary>
		private bool _showAllItems;
		/// <summary>
		/// Supplies the SQL condition embedded through getSQL. It stays null until it is assigned,
		/// and neither constructor assigns it.
		/// </summary>
		private DocumentFilter _filter;

		/// <summary>
		/// Exposes slot 0 of the expanded layout. Later properties can differ from the
		/// constructor's arguments of the same name when a categories level has shifted the
		/// following levels down.
		/// </summary>
		public PropertyTreeLevel level1
		{
			get
			{
				return _levelType[0];
			}
			set
			{				
				_levelType[0] = value;
			}
		}

		public PropertyTreeLevel level2
		{
			get
			{
				return _levelType[1];
			}
			set
			{				
				_levelType[1] = value;
			}
		}

		public PropertyTreeLevel level3
		{
			get
			{
				return _levelType[2];
			}
			set
			{				
				_levelType[2] = value;
			}
		}

		/// <summary>
		/// This slot is filled only when a categories level pushes the third constructor level down
		/// one depth.
		/// </summary>
		public PropertyTreeLevel level4
		{
			get
			{
				return _levelType[3];
			}
			set
			{				
				_levelType[3] = value;
			}
		}

		/// <summary>
		/// The seven-argument setupPropertyTree assigns it after adding the site, status and
		/// public-viewer items.
		/// </summary>
		public DocumentFilter filter
		{
			get
			{
				return _filter;
			}
			set
			{
				_filter = value;
			}
		}

		public bool showDocumentCount
		{
			get
			{
				return _showDocumentCount;
			}
			set
			{
				_showDocumentCount = value;
			}
		}

		public bool showAllItems
		{
			get
			{
				return _showAllItems;
			}
			set
			{
				_showAllItems = value;
			}
		}

		#endregion
		#region constructors


		/// <summary>
		/// Copies the three levels into _levelType in order, with n as the next free slot, and
		/// inserts categoryValues right after any categories level so that a category and its
		/// values become two consecutive depths. For example, (categories, departments, none) gives
		/// [categories, categoryValues, departments, none], while (departments, none, none) fills
		/// three slots and leaves slot 3 at its default.
		/// </summary>
		public PropertyTree(UsersEntity user, int siteID, PropertyTreeLevel level1, PropertyTreeLevel level2, PropertyTreeLevel level3)
		{
			int n = 0;
			if (level1 == PropertyTreeLevel.categories)
			{
				_levelType[n] = level1;
				_levelType[n + 1] = PropertyTreeLevel.categoryValues;
				n += 2;
			}
			else
			{
				_levelType[n] = level1;
				n += 1;
			}

			if (level2 == PropertyTreeLevel.categories)
			{
				_levelType[n] = level2;
				_levelType[n + 1] = PropertyTreeLevel.categoryValues;
				n += 2;
			}
			else
			{
				_levelType[n] = level2;
				n += 1;
			}

			if (level3 == PropertyTreeLevel.categories)
			{
				_levelType[n] = level3;
				_levelType[n + 1] = PropertyTreeLevel.categoryValues;
				n += 2;
			}
			else
			{
				_levelType[n] = level3;
				n += 1;
			}

			_user = user;
			_siteID = siteID;
		}


		/// <summary>
		/// Uses the same layout as the three-level constructor, then stores both display flags;
		/// filter is still left unassigned.
		/// </summary>
		public PropertyTree(UsersEntity user, int siteID, PropertyTreeLevel level1, PropertyTreeLevel level2, PropertyTreeLevel level3, bool showDocumentCount, bool showAllItems)
			: this(user, siteID, level1, level2, level3)
		{
			_showDocumentCount = showDocumentCount;
			_showAllItems = showAllItems;
		}

		#endregion

		/// <summary>
		/// Turns a slash-separated path of selected node IDs into a filter by pairing segment i
		/// with the level kind in slot i, so the path is read from the root downward. For example,
		/// "4/9" on [departments, documentOwners, ...] yields a departments item "4" and a
		/// documentOwners item "9". IDs stay strings. A path with more than four segments indexes
		/// past _levelType and throws.
		/// </summary>
		public DocumentFilter getFilter(string IDString)
		{
			string[] idArray = IDString.Split('/');
			DocumentFilter filter = new DocumentFilter();

			for (int i = 0; i < idArray.Length; i++)
			{
				string id = (string) idArray[i];
				
				DocumentFilterItem filterItem = new DocumentFilterItem(_levelType[i], id);
				filter.addFilter(filterItem);
			}

			return filter;
		}

		/// <summary>
		/// Root-level call with parentID 0; archived departments are not included.
		/// </summary>
		public ArrayList getGroups(int treeLevel)
		{
			return getGroups(treeLevel, 0, false);
		}

		public ArrayList getGroups(int treeLevel, int parentID)
		{
			return getGroups(treeLevel, parentID, false);
		}

		/// <summary>
		/// treeLevel is a 1-based depth, so treeLevel 1 reads slot 0, and a value outside 1 to 4
		/// throws. The use of parentID depends on the level: category values take it as the
		/// category, the people levels take it as the site group, and departments and categories
		/// ignore it. includeArchived only affects departments. Level kinds without a case, such as
		/// none, return an empty list.
		/// </summary>
		public ArrayList getGroups(int treeLevel, int parentID, bool includeArchived)
		{
			ArrayList arrayList = new ArrayList();

			switch (_levelType[treeLevel - 1])
			{
				case PropertyTreeLevel.departments:

					arrayList = getDepartments(includeArchived);
					break;

				case PropertyTreeLevel.categories:

					arrayList = getCategories();
					break;

				case PropertyTreeLevel.categoryValues:

					arrayList = getCategoryValues(parentID);
					break;

				case PropertyTreeLevel.documentOwners:

					arrayList = getDocumentOwners(parentID);
					break;

				case PropertyTreeLevel.approvers:

					arrayList = getApprovers(parentID);
					break;

				case PropertyTreeLevel.reviewers:

					arrayList = getReviewers(parentID);
					break;
			}

			return arrayList;
		}

		#region group retrieval methods

		/// <summary>
		/// Lists users who can own documents in site parentID, each with a count of owned, live,
		/// non-template documents that pass the filter and the user's view rights. Candidates come
		/// from three collections in turn: the site's document owners, then DCA permission holders
		/// loaded with a null group argument, then those loaded for parentID. A candidate with no
		/// row in the query result counts 0.
		/// </summary>
		private ArrayList getDocumentOwners(int parentID)
		{
			ArrayList arrayList = new ArrayList();
			// User IDs already added, shared by all three passes so that the same user is listed
			// once.
			ArrayList existingIDs = new ArrayList();

			// Empty text means no view restriction; otherwise the returned SQL becomes an IN
			// clause on the counted documents.
			string secureDocuments = DocumentSecurity.getAllowedToViewSql(_user);
			if (secureDocuments != "")
				secureDocuments = "and Documents.DocumentID in (" + secureDocuments + ") ";

			// {0} is the site group, {1} the filter condition, and {2} the view clause or nothing.
			// The U2 subquery mirrors the candidate sources: home department under the site with
			// IsDocumentOwner, or a 'dca' permission for the site or with a null group.
			string sql = String.Format(@"select COUNT(DocumentID) as DocumentCount, Users.UserID 
											from Users inner join 
											(select Users.UserID
											from Users inner join xUsersGroups xUG on xUG.UserID = Users.UserID and xUG.Type = 'homedept'
											inner join xGroupsGroups xGG on xUG.GroupID = xGG.ChildGroupID and ParentGroupID = {0}
											where IsDocumentOwner = 1
											union
											select UserID from xUsersPermissions where PermissionCode = 'dca' and (GroupID = {0} or GroupID IS NULL)) as U2 on Users.UserID = U2.UserID
											inner join Documents on Users.UserID = Documents.OwnerUserID and {1} and (Documents.Deleted IS NULL or Documents.Deleted = 0) 
												and (Documents.Archived IS NULL or Documents.Archived = 0) and IsTemplate = 0 {2}
											where (Users.Deleted IS NULL or Users.Deleted = 0) and 
												(Users.Archived IS NULL or Users.Archived = 0) group by Users.UserID", parentID, filter.getSQL(), secureDocuments); 

			// Has one row per user with at least one counted document, holding UserID and
			// DocumentCount; users with no documents are absent.
			System.Data.DataSet data = DB.getDataSet(sql);

			DocumentOwnersCollection navItemsCollection = new DocumentOwnersCollection();
			navItemsCollection.deleted = false;
			navItemsCollection.archived = false;
			navItemsCollection.loadDataBySite(parentID);

			foreach (UsersEntity navItem in navItemsCollection.getArrayList())
			{
				// An empty result array means the user had no counted documents, and count stays
				// 0.
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				// Equivalent to showAllItems || count > 0. Example: with showAllItems false, a
				// user with count 0 is skipped and a user with count 3 is kept.
				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					// The display name is "last, first"; PropertyTreeItemComparer orders the final
					// list.
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					// Skipped if an earlier pass already added this user ID.
					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}

			// Second pass: DCA permission holders loaded with a null group argument.
			EVVOZO.Dal.UsersCollection defaultPermissions = new EVVOZO.Dal.UsersCollection ();
			defaultPermissions.deleted = false;
			defaultPermissions.archived = false;
			defaultPermissions.loadDataByPermission (Constants.getUserPermission (enUserPermissions.DCA), null);

			foreach (UsersEntity navItem in defaultPermissions.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}


			// Third pass: DCA permission holders loaded for the site parentID.
			EVVOZO.Dal.UsersCollection departmentPermissions = new EVVOZO.Dal.UsersCollection ();
			departmentPermissions.deleted = false;
			departmentPermissions.archived = false;
			departmentPermissions.loadDataByPermission (Constants.getUserPermission (enUserPermissions.DCA), parentID.ToString());

			foreach (UsersEntity navItem in departmentPermissions.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}


		
			// Sorting runs once, after all passes. Pass order therefore only decides which
			// duplicate is kept, and every pass reads its count from the same table.
			arrayList.Sort(new PropertyTreeItemComparer());
			return arrayList;
		}


		/// <summary>
		/// Appends item only when duplicateCheckValue is not yet in existingIDs, and then records
		/// the value, so the first item for an ID is kept. ArrayList.Contains compares the boxed
		/// ints with Equals, so equal IDs match by value.
		/// </summary>
		private void addItemToArrayList (ref ArrayList arrayList, object item, ref ArrayList existingIDs, int duplicateCheckValue)
		{
			if (!existingIDs.Contains (duplicateCheckValue))
			{
				arrayList.Add (item);
				existingIDs.Add (duplicateCheckValue);
			}
		}

		/// <summary>
		/// siteID here is getGroups' parentID. Counts, per approver, the live, non-template
		/// documents they approve, either directly or through a group they belong to. Only users
		/// homed in a department under the site who are approvers or always-approvers are counted.
		/// Candidates are the site's approvers, then its always-approvers, deduplicated by user ID
		/// and then sorted.
		/// </summary>
		private ArrayList getApprovers(int siteID)
		{
			ArrayList arrayList = new ArrayList();
			ArrayList existingIDs = new ArrayList();

			// As in getDocumentOwners, except that the IN clause is applied to
			// ApproverDocs.DocumentID, which the join makes equal to Documents.DocumentID.
			string secureDocuments = DocumentSecurity.getAllowedToViewSql(_user);
			if (secureDocuments != "")
				secureDocuments = "and ApproverDocs.DocumentID in (" + secureDocuments + ") ";
			// Qualifies the filter's DocumentID with Documents because the joined ApproverDocs
			// subquery also has a DocumentID column. Only the literal text "DocumentID in" is
			// rewritten.
			string filterSql = filter.getSQL().Replace("DocumentID in", "Documents.DocumentID in");


			// UNION removes duplicate (DocumentID, UserID) pairs, so a document assigned to a user
			// both directly and through a group counts once for that user.
			string sql = String.Format(@"select COUNT(Documents.DocumentID) as DocumentCount, Users.UserID from Users inner join xUsersGroups xUG on Users.UserID = xUG.UserID and xUG.Type = 'homedept' inner join xGroupsGroups xGG on xUG.GroupID = xGG.ChildGroupID and ParentGroupID = {0} inner join (select DocumentID, UserID from xDocumentsUsers where Type = 'approver' union select DocumentID, UserID FROM xDocumentsGroups xDG inner join xUsersGroups xUG ON xDG.GroupID = xUG.GroupID and xDG.Type = 'approver') ApproverDocs on Users.UserID = ApproverDocs.UserID inner join Documents on ApproverDocs.DocumentID = Documents.DocumentID and {1} and (Documents.Deleted IS NULL or Documents.Deleted = 0) and (Documents.Archived IS NULL or Documents.Archived = 0) and IsTemplate = 0 {2} where (IsApprover = 1 or AlwaysApprover = 1) and (Users.Deleted IS NULL or Users.Deleted = 0) and (Users.Archived IS NULL or Users.Archived = 0) group by Users.UserID", siteID, filterSql, secureDocuments); System.Data.DataSet data = DB.getDataSet(sql);

			ApproversCollection navItemsCollection = new ApproversCollection();
			navItemsCollection.deleted = false;
			navItemsCollection.archived = false;
			navItemsCollection.loadDataBySite(siteID);


			foreach (UsersEntity navItem in navItemsCollection.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), 
					data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}

			// Second pass: the site's always-approvers; users already listed in the first pass are
			// skipped.
			ApproversCollection alwaysApprovers = new ApproversCollection();
			alwaysApprovers.alwaysApprover = true;
			alwaysApprovers.deleted = false;
			alwaysApprovers.archived = false;
			alwaysApprovers.loadDataBySite(siteID);


			foreach (UsersEntity navItem in alwaysApprovers.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), 
					data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}

			arrayList.Sort(new PropertyTreeItemComparer());
			return arrayList;
		}

		/// <summary>
		/// Works like getApprovers, using the 'reviewer' assignment type and the IsReviewer or
		/// AlwaysReviewer flags. The always-reviewer pass loads a UsersCollection rather than a
		/// ReviewersCollection.
		/// </summary>
		private ArrayList getReviewers(int siteID)
		{
			ArrayList arrayList = new ArrayList();
			ArrayList existingIDs = new ArrayList();

			string secureDocuments = DocumentSecurity.getAllowedToViewSql(_user);
			if (secureDocuments != "")
				secureDocuments = "and ReviewerDocs.DocumentID in (" + secureDocuments + ") ";
			// Qualified for the same reason as in getApprovers: ReviewerDocs also has a DocumentID
			// column.
			string filterSql = filter.getSQL().Replace("DocumentID in", "Documents.DocumentID in");


			string sql = String.Format(@"select COUNT(Documents.DocumentID) as DocumentCount, Users.UserID from Users inner join xUsersGroups xUG on Users.UserID = xUG.UserID and xUG.Type = 'homedept' inner join xGroupsGroups xGG on xUG.GroupID = xGG.ChildGroupID and ParentGroupID = {0} inner join (select DocumentID, UserID from xDocumentsUsers where Type = 'reviewer' union select DocumentID, UserID FROM xDocumentsGroups xDG inner join xUsersGroups xUG ON xDG.GroupID = xUG.GroupID and xDG.Type = 'reviewer') ReviewerDocs on Users.UserID = ReviewerDocs.UserID inner join Documents on ReviewerDocs.DocumentID = Documents.DocumentID and {1} and (Documents.Deleted IS NULL or Documents.Deleted = 0) and (Documents.Archived IS NULL or Documents.Archived = 0) and IsTemplate = 0 {2} where (IsReviewer = 1 or AlwaysReviewer = 1) and (Users.Deleted IS NULL or Users.Deleted = 0) and (Users.Archived IS NULL or Users.Archived = 0) group by Users.UserID", siteID, filterSql, secureDocuments); System.Data.DataSet data = DB.getDataSet(sql);

			ReviewersCollection navItemsCollection = new ReviewersCollection();
			navItemsCollection.deleted = false;
			navItemsCollection.archived = false;
			navItemsCollection.loadDataBySite(siteID);

			foreach (UsersEntity navItem in navItemsCollection.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), 
					data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}

			// Second pass: the site's always-reviewers, deduplicated against the first pass.
			EVVOZO.Dal.UsersCollection alwaysReviewers = new EVVOZO.Dal.UsersCollection();
			alwaysReviewers.alwaysReviewer = true;
			alwaysReviewers.deleted = false;
			alwaysReviewers.archived = false;
			alwaysReviewers.loadDataBySite(siteID);

			foreach (UsersEntity navItem in alwaysReviewers.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("UserID", navItem.userID.ToString(), 
					data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = string.Format("{0}, {1}", navItem.lastName, navItem.firstName);
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.userID;

					addItemToArrayList(ref arrayList, item, ref existingIDs, item.propertyID);
				}
			}

			arrayList.Sort(new PropertyTreeItemComparer());
			return arrayList;
		}
				
		/// <summary>
		/// Lists the departments of _siteID, each with a count of live documents linked to it with
		/// type 'in'. A link counts either directly with GroupTypeID 1, or through a parent group
		/// of the listed types, whose link is spread to each of its child groups. This branch
		/// neither deduplicates nor sorts, so order follows departmentsCollection as loaded with
		/// "groupName".
		/// </summary>
		private ArrayList getDepartments(bool includeArchived)
		{
			ArrayList arrayList = new ArrayList();

			// Switches to a listing that also includes departments the log records as unassigned
			// from the site.
			if (includeArchived)
			{
				arrayList = getArchivedDepartments ();
			}
			else
			{
				string secureDocuments = DocumentSecurity.getAllowedToViewSql(_user);
				if (secureDocuments != "")
					secureDocuments = "and Documents.DocumentID in (" + secureDocuments + ") ";
				string filterSql = filter.getSQL().Replace("DocumentID in", "Documents.DocumentID in");

				string sql = String.Format(@"select COUNT(Documents.DocumentID) As DocumentCount, Groups.GroupID 
										from Groups inner join xGroupsGroups xGG on xGG.ChildGroupID = Groups.GroupID and ParentGroupID = {0} 
										inner join 
										(select DocumentID, GroupID from xDocumentsGroups xDG where GroupTypeID = 1 and xDG.Type = 'in'
										union
										select DocumentID, ChildGroupID from xDocumentsGroups xDG inner join xGroupsGroups xGG on xGG.ParentGroupID = xDG.GroupID and xDG.Type = 'in' and ParentGroupTypeID IN (7,10)
										) As DepartmentDocs on Groups.GroupID = DepartmentDocs.GroupID 
										inner join Documents on DepartmentDocs.DocumentID = Documents.DocumentID and {1} and (Documents.Deleted IS NULL or Documents.Deleted = 0) and (Documents.Archived IS NULL or Documents.Archived = 0)
										{2} where (Groups.Deleted IS NULL or Groups.Deleted = 0) and (Groups.Archived IS NULL or Groups.Archived = 0) group by Groups.GroupID", _siteID, filterSql, secureDocuments); 

				System.Data.DataSet data = DB.getDataSet(sql);

				DepartmentsCollection departmentsCollection = new DepartmentsCollection(_siteID);
				departmentsCollection.Groups_deleted = false;
				departmentsCollection.Groups_archived = false;
				departmentsCollection.loadData("groupName");

					
				// Each department with no result row gets count 0 and is kept only when
				// showAllItems is true.
				foreach (xGroupsGroups_Groups_ChildGroupID department in departmentsCollection.getArrayList())
				{
					System.Data.DataRow[] dataRow = DB.tableLocate("GroupID", department.Groups_groupID.ToString(), data.Tables[0], false);

					int count = 0;
					if (dataRow.Length > 0)
					{
						count = int.Parse(dataRow[0]["DocumentCount"].ToString());
					}

					if ((!showAllItems && count > 0) || showAllItems)
					{
						PropertyTreeItem item = new PropertyTreeItem();
						item.propertyName = department.Groups_groupName;
						if (!showDocumentCount) 
							item.documentCount = 0;
						else
							item.documentCount = count;
						item.propertyID = department.Groups_groupID;

						arrayList.Add(item);
					}
				}
			}

			return arrayList;
		}

		/// <summary>
		/// Combines the site's current departments with departments whose UNASSIGN log entries name
		/// _siteID as parent, and counts filtered live documents for all of them in one query. It
		/// then adds a further item for each RENAME log row of those groups, named with the logged
		/// text. Items are not deduplicated, so one group ID can appear several times under
		/// different names; the whole list is sorted at the end.
		/// </summary>
		private ArrayList getArchivedDepartments ()
		{
			ArrayList arrayList = new ArrayList();

			DepartmentsCollection departmentsCollection = new DepartmentsCollection(_siteID);
			// Loaded without the deleted and archived settings that getDepartments applies.
			departmentsCollection.loadData("groupName");

			EVVOZO.Dal.Log_Groups_GroupID2_Collections logDepartments = new EVVOZO.Dal.Log_Groups_GroupID2_Collections ();
			logDepartments.Log_action = Constants.getLogAction (enLogActions.UNASSIGN);
			logDepartments.Log_groupID1 = _siteID;
			logDepartments.Log_relationship = Constants.getLogRelationship (enLogRelationships.PARENTGRPCHILDGRP);
			logDepartments.loadData ();

			// Sized to hold every ID from both collections, current departments first, then logged
			// ones. Example: 3 current and 2 logged give length 5. An ID found in both collections
			// is simply repeated in the IN list.
			int [] departmentIDs = new int [logDepartments.getArrayList ().Count+ departmentsCollection.getArrayList().Count];
			int i = 0;
			foreach (xGroupsGroups_Groups_ChildGroupID department in departmentsCollection.getArrayList())
			{
				departmentIDs [i] = department.Groups_groupID;
				i++;
			}

			foreach (EVVOZO.Dal.Log_Groups_GroupID2 department in logDepartments.getArrayList())
			{		
				departmentIDs [i] = department.Log_groupID2;
				i++;
			}

			string filterSql = filter.getSQL().Replace("DocumentID in", "Documents.DocumentID in");
			// {0} is the qualified filter and {1} the comma-joined departmentIDs. Rows are later
			// looked up by GroupID, so the ORDER BY does not affect the items.
			string sql = String.Format(@"select COUNT(Documents.DocumentID) As DocumentCount, Groups.GroupID, GroupName from Groups 
									inner join 
									(select DocumentID, GroupID from xDocumentsGroups xDG where GroupTypeID = 1 and xDG.Type = 'in' 
										union 
										select DocumentID, ChildGroupID from xDocumentsGroups xDG 
										inner join xGroupsGroups xGG on xGG.ParentGroupID = xDG.GroupID and xDG.Type = 'in' and ParentGroupTypeID IN (7,10)) 
										As DepartmentDocs on Groups.GroupID = DepartmentDocs.GroupID 
									inner join Documents on DepartmentDocs.DocumentID = Documents.DocumentID where {0} and (Documents.Deleted IS NULL or Documents.Deleted = 0) and (Documents.Archived IS NULL or Documents.Archived = 0) 
									and Groups.GroupID in ({1}) group by Groups.GroupID, GroupName order by GroupName", filterSql, Array_Extended.implode(departmentIDs, ","));
			System.Data.DataSet data = DB.getDataSet(sql);


			foreach (xGroupsGroups_Groups_ChildGroupID department in departmentsCollection.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("GroupID", department.Groups_groupID.ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = department.Groups_groupName;
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = department.Groups_groupID;

					arrayList.Add(item);
				}
			}

			// Logged departments take their name from Groups_groupName and their ID from
			// Log_groupID2.
			foreach (EVVOZO.Dal.Log_Groups_GroupID2 department in logDepartments.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("GroupID", department.Log_groupID2.ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = department.Groups_groupName;
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = department.Log_groupID2;

					arrayList.Add(item);
				}
			}

			// Fetches rename log rows for the same IDs, with GroupID1 aliased to GroupID and
			// TextValue aliased to GroupName. The casts below require GroupID to come back as an
			// int and GroupName as a non-null string.
			sql = String.Format(@"select GroupID1 as GroupID, TextValue as GroupName from Log where GroupID1 in ({0}) and Action = '{1}' and Relationship = '{2}'", Array_Extended.implode(departmentIDs, ","), Constants.getLogAction (enLogActions.RENAME), Constants.getLogRelationship (enLogRelationships.GROUP));
			System.Data.DataSet renameData = DB.getDataSet(sql);
			// Each rename row adds another item for its group, carrying the logged name and the
			// same count. Example: a group with two rename rows and 5 documents adds two more
			// items, each showing 5.
			for (int j = 0, length = renameData.Tables[0].Rows.Count; j < length; j ++)
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("GroupID", ((int)renameData.Tables[0].Rows[j]["GroupID"]).ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = (string)renameData.Tables[0].Rows[j]["GroupName"];
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = (int)renameData.Tables[0].Rows[j]["GroupID"];

					arrayList.Add(item);
				}
			}

			// Sorts current, logged and renamed items together.
			arrayList.Sort(new PropertyTreeItemComparer());
			return arrayList;
		}
		



		/// <summary>
		/// Lists the category groups loaded with deleted and archived set to false, giving only
		/// name and ID. It runs no count query and ignores filter, showAllItems and
		/// showDocumentCount, so documentCount keeps its default. No sort is applied.
		/// </summary>
		private ArrayList getCategories()
		{
			ArrayList arrayList = new ArrayList();

			CategoryCollection navItemsCollection = new CategoryCollection();
			navItemsCollection.deleted = false;
			navItemsCollection.archived = false;
			navItemsCollection.loadData();

			foreach (EVVOZO.Dal.Groups navItem in navItemsCollection.getArrayList())
			{
				PropertyTreeItem item = new PropertyTreeItem();
				item.propertyName = navItem.groupName;
				item.propertyID = navItem.groupID;

				arrayList.Add(item);
			}
			return arrayList;
		}

		/// <summary>
		/// Lists the values of categoryID, the child groups under it in xGroupsGroups, with counts
		/// of filtered live documents linked to each value through xDocumentsGroups of any link
		/// type. Order follows the collection as loaded with "GroupName", with no sort afterward.
		/// </summary>
		private ArrayList getCategoryValues(int categoryID)
		{
			ArrayList arrayList = new ArrayList();

			string secureDocuments = DocumentSecurity.getAllowedToViewSql(_user);
			if (secureDocuments != "")
				secureDocuments = " and Documents.DocumentID in (" + secureDocuments + ") ";

			CategoryValuesCollection navItemsCollection = new CategoryValuesCollection(categoryID);
			navItemsCollection.Groups_deleted = false;
			navItemsCollection.Groups_archived = false;
			navItemsCollection.loadData("GroupName");

			string filterSql = filter.getSQL().Replace("DocumentID in", "Documents.DocumentID in");
			// {0} is the category, {1} the qualified filter and {2} the view clause or nothing;
			// deleted or archived value groups are excluded from the counts.
			string sql = String.Format(@"select COUNT(xDG.DocumentID) as DocumentCount, Groups.GroupID 
										from Groups inner join xGroupsGroups xGG on xGG.ChildGroupID = Groups.GroupID and ParentGroupID = {0}
										inner join xDocumentsGroups xDG on xGG.ChildGroupID = xDG.GroupID
										inner join Documents on xDG.DocumentID = Documents.DocumentID
										where {1} and (Documents.Deleted is null or Documents.Deleted = 0) and (Documents.Archived IS NULL or Documents.Archived = 0) {2} and (Groups.Deleted IS NULL or Groups.Deleted = 0) AND (Groups.Archived IS NULL or Groups.Archived = 0) group by Groups.GroupID", categoryID, filterSql, secureDocuments); 

			System.Data.DataSet data = DB.getDataSet(sql);

			foreach (xGroupsGroups_Groups_ChildGroupID navItem in navItemsCollection.getArrayList())
			{
				System.Data.DataRow[] dataRow = DB.tableLocate("GroupID", navItem.Groups_groupID.ToString(), data.Tables[0], false);

				int count = 0;
				if (dataRow.Length > 0)
				{
					count = int.Parse(dataRow[0]["DocumentCount"].ToString());
				}

				if ((!showAllItems && count > 0) || showAllItems)
				{
					PropertyTreeItem item = new PropertyTreeItem();
					item.propertyName = navItem.Groups_groupName;
					if (!showDocumentCount) 
						item.documentCount = 0;
					else
						item.documentCount = count;
					item.propertyID = navItem.Groups_groupID;

					arrayList.Add(item);
				}
			}
			return arrayList;
		}

		#endregion

		#region static methods

		/// <summary>
		/// Maps the arrangement code before the first ':' to a level kind, so "dept" and "dept:x"
		/// both give departments. Matching is case-sensitive, and null or an unlisted code,
		/// including "custom", gives none. "cat" maps to categoryValues, not categories, so this
		/// mapping never triggers the constructor's categories expansion.
		/// </summary>
		public static PropertyTreeLevel getPropertyTreeLevel(string propertyTreeLevel)
		{
			PropertyTreeLevel level = PropertyTreeLevel.none;

			if (propertyTreeLevel != null)
			{
				propertyTreeLevel = propertyTreeLevel.Split (':')[0];
				switch (propertyTreeLevel)
				{
					case ("dept"):
						level = PropertyTreeLevel.departments;
						break;

					case ("docowner"):
						level = PropertyTreeLevel.documentOwners;
						break;

					case ("reviewer"):
						level = PropertyTreeLevel.reviewers;
						break;

					case ("approver"):
						level = PropertyTreeLevel.approvers;
						break;

					case ("cat"):
						level = PropertyTreeLevel.categoryValues;
						break;
				}
			}

			return level;
		}

		/// <summary>
		/// Builds a tree from an arrangement code. "custom:ID" loads the saved
		/// CustomArrangeByEntity with that integer ID and maps its three level strings; any other
		/// code gives a single-level tree whose second and third levels are none. The result has no
		/// filter and both flags false. A null code throws at StartsWith, and a "custom" code
		/// without an integer after the colon throws at the Split index or at int.Parse.
		/// </summary>
		public static PropertyTree setupPropertyTree(UsersEntity user, int siteID, string selectedArrangement)
		{
			PropertyTreeLevel treeLevel1;
			PropertyTreeLevel treeLevel2;
			PropertyTreeLevel treeLevel3;

			if (selectedArrangement.StartsWith ("custom"))
			{
				//selectedArrangement = "custom:ID"
				CustomArrangeByEntity customArrangeBy = new CustomArrangeByEntity (int.Parse (selectedArrangement.Split (':')[1]));
				treeLevel1 = getPropertyTreeLevel (customArrangeBy.level1);
				treeLevel2 = getPropertyTreeLevel (customArrangeBy.level2);
				treeLevel3 = getPropertyTreeLevel (customArrangeBy.level3);
			}
			else
			{
				treeLevel1 = getPropertyTreeLevel (selectedArrangement);
				treeLevel2 = PropertyTreeLevel.none;
				treeLevel3 = PropertyTreeLevel.none;
			}
			
			return new PropertyTree (user,siteID, treeLevel1, treeLevel2, treeLevel3);
		}


		/// <summary>
		/// Builds the tree, then the filter it queries with. selectedTreeNodes uses '_' between
		/// IDs, which is converted to '/' for getFilter, so "4_9" becomes "4/9". An empty string
		/// skips getFilter and gives an empty filter. Site and documentStatus items are always
		/// added, plus a publicViewer item with a null value when the user's ID is -1.
		/// </summary>
		public static PropertyTree setupPropertyTree(UsersEntity user, int siteID, string selectedArrangement, string documentStatus, string selectedTreeNodes, bool showDocumentCount, bool showAllItems)
		{
			PropertyTree propertyTree = setupPropertyTree (user, siteID, selectedArrangement);
			DocumentFilter filter;
			if (selectedTreeNodes == "")
				filter = new DocumentFilter();
			else
				filter = propertyTree.getFilter(selectedTreeNodes.Replace("_", "/"));

			filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.site, siteID.ToString()));
			filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentStatus, documentStatus));
			if (user.userID == -1)
				filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.publicViewer, null));

			propertyTree.showDocumentCount = showDocumentCount;
			propertyTree.showAllItems = showAllItems;

			// Assigned last, after every filter item is added, which leaves the tree ready for
			// getGroups.
			propertyTree.filter = filter;
			return propertyTree;
		}

		#endregion
	}
}
