/*
 * Renders a browsable folder listing inside a user control. Page_Load resolves a root folder from
 * RootPath, then handles any zip or unzip request from the query string and redirects afterwards.
 * Otherwise it joins the "path" parameter to the root, rejects results outside it via IsUnderRoot,
 * and saves any posted upload there. Finally it binds an up link, the subfolders and the
 * filter-passing files to ExplorerGrid as GridItem rows. DoUpload reads currentDir, so it must run
 * only after Page_Load has assigned and checked that field.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.IO;
using Zip;
using EVVOZO.Bll;

public class dotNet_WebUserControls_FileExplorer : System.Web.UI.UserControl 
{
	protected System.Web.UI.WebControls.Label dirContent;
	protected System.Web.UI.WebControls.Label message;
	protected EVVOZO.Controls.EVVOZOGrid ExplorerGrid;
	protected System.Web.UI.HtmlControls.HtmlInputFile uploadedFile;
	protected System.Web.UI.HtmlControls.HtmlInputButton upload;
	protected System.Web.UI.WebControls.PlaceHolder BrowseUploadBox;
	protected System.Web.UI.WebControls.PlaceHolder RightClickjs;

	/// <summary>
	/// currentDir is the resolved absolute folder being shown; currentPath is the raw "path"
	/// request value relative to the root, used for building links.
	/// </summary>
	private string currentDir;
	private string currentPath;

	char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
	new protected System.Web.Profile.DefaultProfile Profile
	{get { return (System.Web.Profile.DefaultProfile)this.Context.Profile;}}

	new protected ASP.global_asax ApplicationInstance
	{get { return (ASP.global_asax)this.Context.ApplicationInstance;}}

	#region Public Variables

	private string _RootPath;
	public string RootPath 
	{
		get {return _RootPath;}
		set {_RootPath = value;}
	}

	private string _StartingPath;
	public string StartingPath 
	{
		get {return _StartingPath;}
		set {_StartingPath = value;}
	}
	
	private string _AllowZip;
	public string AllowZip 
	{
		get {return _AllowZip;}
		set {_AllowZip = value;}
	}

	private string _OnDocumentClick;
	public string OnDocumentClick 
	{
		get {return _OnDocumentClick;}
		set {_OnDocumentClick = value;}
	}

	private string _Filter;
	public string Filter 
	{
		get {return _Filter;}
		set {_Filter = value;}
	}
	#endregion

	#region Page Load/Unload

	protected void Page_Load(object sender, EventArgs e)
	{

		string sUrl = Request.Path;
		string[] PathInfo = new string[2];
		// Example: "[datapath]docs\" splits into "[datapath" and "docs\". TrimStart then strips
		// the leading '[' (and any leading '1' characters), and ToLower gives the key "datapath".
		PathInfo = RootPath.Split(']');
		PathInfo[0] = PathInfo[0].TrimStart('[','1');
		PathInfo[0] = PathInfo[0].ToLower();

			string path;
			switch((PathInfo)[0])
			{
				case "binpath":
					path = EVVOZO.Bll.Constants.getBinPath() + PathInfo[1];
					break;
				case "datapath":
					path = EVVOZO.Bll.Constants.getDataPath() + PathInfo[1];
					break;
				// These cases and the default use RootPath unchanged, brackets included, as the
				// root.
				case "datapase":
					path = RootPath;
					break;
				case "rootpath":
					path = RootPath;
					break;
				default:
					path = RootPath;
					break;
			}
			// Normalising the root here gives IsUnderRoot the same full-path form as the
			// candidates it compares.
			path = Path.GetFullPath(path);
			//check for zip coming from the url
			string sZip = Request.Params["Zip"];
			// The archive path is root + Zip + separator + ZipFile. Response.Redirect ends the
			// request, so the listing below is not built on this branch.
			if (sZip != null)
			{
				Zip.ZipUtils zU = new Zip.ZipUtils();
				if (!IsUnderRoot(path, path + sZip  + directorySeparatorChar + Request.Params["ZipFile"]))
				{
					message.Text = "Invalid Path";
					return;
				}
				zU.CreateZipFile(path + sZip  + directorySeparatorChar + Request.Params["ZipFile"]);
				Response.Redirect(sUrl + "?Path=" + sZip);

			}
			string sUnZip= Request.Params["UnZip"];
			if (sUnZip != null)
			{
				Zip.ZipUtils zU = new Zip.ZipUtils();
				// Both the archive and the extraction folder must stay under the root.
				if (!IsUnderRoot(path, path + sUnZip + directorySeparatorChar + Request.Params["ZipFile"]) || !IsUnderRoot(path, path + sUnZip))
				{
					message.Text = "Invalid Path";
					return;
				}
				zU.ExtractZipFile(path + sUnZip + directorySeparatorChar + Request.Params["ZipFile"],path + sUnZip,(Zip.FilterEntryMethod)null);
				Response.Redirect(sUrl + "?Path=" + sUnZip);
			}

			currentPath = Request.Params["path"];
			if (currentPath == null)
			{
					// With no "path" parameter the listing opens at StartingPath.
					currentPath = StartingPath;
			}

			// Plain concatenation inserts no separator, so either the root or the path value must
			// supply one.
			currentDir = path + currentPath;
			
			// ensure the directory uses correct dir charator. 

			currentDir = Path.GetFullPath(currentDir);


			if (path == null) 
			{
				message.Text = "No Root Path Defined.";
				return;
			}

			if (!IsUnderRoot(path, currentDir)) 
			{
				message.Text = "Invalid Path";
				return;
			}

			if (currentDir == null) currentDir = path;
			if (!currentDir.StartsWith(path)) currentDir = path;
			// The upload runs only after the folder passed the root check, so the file lands in
			// the validated directory.
			BrowseUploadBox.Visible = true;
			DoUpload();

			ArrayList dataItems = new ArrayList();
			dirContent.Text = currentPath;
			if (!currentDir.Equals(path)) 
			{
				// Example: "\a\b" gives "\a", and "\a" gives "" (index 0), which links back to the
				// root. A value with no separator is kept as is.
				int index = currentPath.LastIndexOf(directorySeparatorChar);
				string upPath;
				if (index != -1)
					upPath = currentPath.Substring(0, index);
				else
					upPath = currentPath;


				GridItem gi = new GridItem();
				gi.Image = "FolderUp.gif";
				gi.Name = "&lt;Up..&gt;";
				gi.path = sUrl + "?path=" + Server.UrlEncode(upPath);

				gi.Type = "UP";
				gi.Modified   = "";
				gi.Size  = "";
				dataItems.Add(gi);
			}

			//get an array of Directories and add to dataItem
			try 
			{
				// Any exception while listing is swallowed, so an unreadable folder shows only the
				// rows gathered so far.
				string[] dirs = Directory.GetDirectories(currentDir);
				foreach (String dirPath in dirs) 
				{
					String d = Path.GetFileName(dirPath);
					GridItem di = new GridItem();
					di.Image = "Folder.gif";
					di.Name = d;
					// The link places two separator characters between the current path and the
					// folder name.
					di.path = sUrl + "?path=" + Server.UrlEncode(currentPath) + directorySeparatorChar + directorySeparatorChar + Server.UrlEncode(d);
					di.clickPath = Server.UrlEncode(currentPath);
					di.clickFile = Server.UrlEncode(d);
					di.Type = "folder";
					di.Modified = Directory.GetLastWriteTime(currentDir + directorySeparatorChar.ToString() + d).ToString();
					di.Size  = "";
					dataItems.Add(di);
				}
			} 
			catch (Exception) 
			{}
			//get a directory listing and add each gridItem to dataItems
			try 
			{
				DirectoryInfo d = new DirectoryInfo(currentDir);
				FileInfo[] infos = d.GetFiles();
				foreach (FileInfo f in infos) 
				{
					string filename = f.Name;
					
					// Files whose extension fails Filter are left out. Folders are never filtered.
					if (FilterCheck(f.Extension))
					{
						GridItem fi = new GridItem();
						StringBuilder sb = new StringBuilder(512);
						StringBuilder sb2 = new StringBuilder(512);
						fi.Name = filename;
						fi.path   = sb.Append(ResolveUrl("~/filemanager/FileDownload.aspx?file="))
							.Append(Server.UrlEncode(RootPath + currentPath))
							.Append(directorySeparatorChar)
							.Append(directorySeparatorChar)
							.Append(Server.UrlEncode(filename)).ToString();
						fi.clickPath = Server.UrlEncode(currentPath);
						fi.clickFile = Server.UrlEncode(filename);
						fi.downloadPath = sb2.Append(ResolveUrl("~/filemanager/FileDownload.aspx?file="))
							.Append(Server.UrlEncode(RootPath + currentPath))
							.Append(directorySeparatorChar)
							.Append(directorySeparatorChar)
							.Append(Server.UrlEncode(filename)).ToString();
						// The comparison is case-sensitive, so ".ZIP" is shown as a plain file.
						if (f.Extension == ".zip") 
						{
							fi.Image = "Folder_Zip.gif";
							fi.Type  = "zip";
						}
						else 
						{
							fi.Image = "File.gif";
							fi.Type  = "file";
						}
						fi.Modified  = File.GetLastWriteTime(currentDir + directorySeparatorChar.ToString() + f.Name).ToString();
						// Integer division by 1000. For example, 999 bytes gives 0 and shows "999
						// B", while 2500 bytes gives 2 and shows "2 KB".
						long fileSize = f.Length / 1000;

						if (fileSize < 1) fi.Size  = f.Length.ToString() + "  B";
						else fi.Size  = fileSize.ToString() + " KB";
						dataItems.Add(fi);
					}
				}
			} 
			catch (Exception) 
			{}
			ExplorerGrid.DataSource = dataItems;
			ExplorerGrid.DataBind();
	}

	protected void ExplorerGrid_Sorting(object sender, GridViewSortEventArgs e) 
	{
	}
	#endregion

	#region Upload
	/// <summary>
	/// PostedFile is null when nothing was posted. GetFileName drops any client-side folder part,
	/// so the file is saved under its bare name in currentDir. Failures only set the message text.
	/// </summary>
	protected void DoUpload()
	{
		if (uploadedFile.PostedFile != null)
		{
			// Check to make sure a file has actually been uploaded
			try
			{
				HttpPostedFile myFile = uploadedFile.PostedFile;
				string fileName = System.IO.Path.GetFileName(myFile.FileName);
				string fileContentType = myFile.ContentType;
				int fileSize = myFile.ContentLength;

				myFile.SaveAs(currentDir + directorySeparatorChar.ToString() + fileName);

			}
			catch(Exception)
			{
				message.Text = "Failed uploading file";
			}  
		}
	}

	#endregion

	#region FileFilter
	/// <summary>
	/// Filter is a comma-separated list of extensions compared exactly and case-sensitively,
	/// without trimming. With ".txt, .doc", the second entry " .doc" never matches. A null Filter
	/// lets every file through.
	/// </summary>
	protected bool FilterCheck(string extension)
	{
		if (Filter != null)
		{
			string[] filters = Filter.Split(',');
			foreach (string filter in filters) 
			{
				if (filter == extension)
				{
					return true;
				}
			}
			return false;
		}
		else
			return true;
	}

	/// <summary>
	/// Both sides are compared ordinally after normalising the candidate. Example: root "C:\data\"
	/// trims to "C:\data". Then "C:\data" and "C:\data\x" pass, while "C:\data2\x" fails because it
	/// lacks the trailing separator. Case differences also fail.
	/// </summary>
	private bool IsUnderRoot(string root, string candidate)
	{
		string full = Path.GetFullPath(candidate);
		string rootTrimmed = root.TrimEnd(directorySeparatorChar);
		return full.Equals(rootTrimmed, StringComparison.Ordinal)
			|| full.StartsWith(rootTrimmed + directorySeparatorChar, StringComparison.Ordinal);
	}
	#endregion

	#region GridItem
	/// <summary>
	/// One row of ExplorerGrid. clickPath, clickFile and downloadPath start as empty strings, so
	/// the up row, which never sets them, binds empty values rather than null.
	/// </summary>
	public class GridItem
	{
	private string _Name;
	public string Name 
	{
		get {return _Name;}
		set {_Name = value;}
	}
	private string _Image;
	public string Image 
	{
		get {return _Image;}
		set {_Image = value;}
	}
	private string _Type;
	public string Type 
	{
		get {return _Type;}
		set {_Type = value;}
	}
	private string _Modified;
	public string Modified 
	{
		get {return _Modified;}
		set {_Modified = value;}
	}
	private string _Size;
	public string Size 
	{
		get {return _Size;}
		set {_Size = value;}
	}
	private string _path;
	public string path 
	{
		get {return _path;}
		set {_path = value;}
	}
		/// <summary>
		/// Encoded folder path and item name, set for folder and file rows only.
		/// </summary>
		private string _clickPath = "";
		public string clickPath 
		{
			get {return _clickPath;}
			set {_clickPath = value;}
		}
		private string _clickFile = "";
		public string clickFile 
		{
			get {return _clickFile;}
			set {_clickFile = value;}
		}
		/// <summary>
		/// Set only for files. It is built exactly like path, through the FileDownload page with
		/// RootPath + currentPath.
		/// </summary>
		private string _downloadPath = "";
		public string downloadPath 
		{
			get {return _downloadPath;}
			set {_downloadPath = value;}
		}
	}
	#endregion
}
