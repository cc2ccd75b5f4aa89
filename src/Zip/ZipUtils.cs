using System;
using java.util.zip;
using java.util;
using java.io;
using System.Collections;
using System.IO;

namespace Zip
{
	/// <summary>
	/// Zip Utils.
	/// Since in java theres no way of determining if the element of the enumeration is a file or not, we myselve create this enumeration for the
	/// <see cref="ZipEntry"/> <see cref="Enumeration"/>
	/// </summary>
	public class EnumerationAdapter : IEnumerable
	{
		private EnumerationMethod m_Method;

		/// <summary>
		/// Creates an adpated based on the specified method
		/// </summary>
		/// <param name="method">The method</param>
		public EnumerationAdapter(EnumerationMethod method)
		{
			if (method == null)
			{
				throw new ArgumentException();
			}
			m_Method = method;
		}

		/// <summary>
		/// Returns the <see cref="IEnumerator"/>
		/// </summary>
		/// <returns>An enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			// Each enumeration gets a fresh wrapper, so enumerating twice invokes the method
			// twice.
			return new EnumerationWrapper(m_Method);
		}

		/// <summary>
		/// Enumerator class which wraps a Java Enumeration
		/// </summary>
		private class EnumerationWrapper : IEnumerator
		{
			private EnumerationMethod m_Method;
			private Enumeration m_Wrapped;
			private object m_Current;

			/// <summary>
			/// Creates a new EnumerationWrapper
			/// </summary>
			/// <param name="method">The java method</param>
			public EnumerationWrapper(EnumerationMethod method)
			{
				m_Method = method;
			}
			/// <summary>
			/// Gets the current value
			/// </summary>
			public object Current
			{
				get { return m_Current; }
			}

			/// <summary>
			/// Resets the enumeration
			/// </summary>
			public void Reset()
			{
				// Reset fetches a new Java Enumeration from the method; a null result is rejected.
				m_Wrapped = m_Method.Invoke();
				if (m_Wrapped == null)
				{
					throw new InvalidOperationException();
				}
			}

			/// <summary>
			/// Moves to the next item in the enumeration
			/// </summary>
			/// <returns>True if an item exists</returns>
			public bool MoveNext()
			{
				// The method is not invoked until the first MoveNext.
				if (m_Wrapped == null)
				{
					Reset();
				}
				bool result = m_Wrapped.hasMoreElements();
				if (result)
				{
					// Current is null before the first element and keeps the last element after
					// the end is reached.
					m_Current = m_Wrapped.nextElement();
				}
				return result;
			}
		}
	}


	/// <summary>
	/// Zip Utilities class
	/// </summary>
	public class ZipUtils
	{		
		private string zipFileName;

		/// <summary>
		/// Creates a zip file from a directory or file
		/// </summary>
		/// <param name="sPath">Path of directory or file to be zipped</param>
		/// <param name="outputFileName">The file name for the zip file</param>
		public void CreateZipFile(string sPath, string outputFileName)
		{
			FileOutputStream fos;
			ZipOutputStream zos;

			char separator = Path.DirectorySeparatorChar;

			if (System.IO.File.Exists(sPath))
			{				
				FileInfo file = new FileInfo(sPath);
					
				if(outputFileName != null)
					zipFileName = outputFileName;
				else
					zipFileName = file.Name.Substring(0, file.Name.Length - file.Extension.Length) + ".zip";

				fos = new FileOutputStream(sPath.Replace(file.Name, zipFileName));
				zos = new ZipOutputStream(fos);

				ZipOneFile(fos, zos, sPath);            
			}
			else if (Directory.Exists(sPath))
			{
				// The trailing separator lets sPath + zipFileName land inside the directory.
				if (!sPath.EndsWith(separator.ToString()))
				{
					sPath += separator;
				}
				// Without the trailing separator, LastIndexOf finds the parent's separator;
				// "C:\data\logs" gives "logs.zip", written as "C:\data\logs\logs.zip".
				string sRootDir = sPath.TrimEnd(separator);

				if(outputFileName != null)
					zipFileName = outputFileName;
				else
					zipFileName = sRootDir.Substring(sRootDir.LastIndexOf(separator) + 1) + ".zip";

				fos = new FileOutputStream(sPath + zipFileName);
				zos = new ZipOutputStream(fos);

				DirectoryInfo direct = new DirectoryInfo(sPath);
				ZipDirectory(fos, zos, direct, sPath);
			}
			else
			{
				// A path that is neither a file nor a directory writes nothing and raises no
				// error.
				fos = null;
				zos = null;
			}
			if (zos != null)
			{
				zos.close();
				fos.close();
				zos.flush();
				fos.flush();
			}
		}

		/// <summary>
		/// Creates a zip file from a directory or file
		/// </summary>
		/// <param name="sPath">Path of directory or file to be zipped</param>
		public void CreateZipFile(string sPath)
		{
			CreateZipFile(sPath, null);
		}

		/// <summary>
		/// Uncompress a zip file to a path
		/// </summary>
		/// <param name="unzipFileName">Filename of the zip file</param>
		/// <param name="path">Path where the unzipped output will go</param>
		public void ExtractZipFile(string unzipFileName, string path, FilterEntryMethod filter)
		{						
			ZipFile zFile = new ZipFile(unzipFileName);
			try
			{
				this.ExtractZipFile(zFile, path, filter);
			}
			finally
			{
				zFile.close();
			}
		}
		/// <summary>
		/// Uncompress a ZipFile
		/// </summary>
		/// <param name="file">The file to work on</param>
		/// <param name="path">The path to unzip to</param>
		public void ExtractZipFile(ZipFile file, string path, FilterEntryMethod filter)
		{
			string baseDir = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
			// The trailing separator keeps the prefix check from accepting a sibling such as
			// "C:\out2" when the base is "C:\out".
			string baseRoot = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
			foreach(ZipEntry entry in new EnumerationAdapter(new EnumerationMethod(file.entries)))
			{
				// Only extract files that aren't directories
				if (!entry.isDirectory())
				{
					if(filter == null || filter(entry))
					{
						InputStream inFile = file.getInputStream(entry);
						try
						{
							// Get the output filename and path
							string fileName = Path.GetFileName(entry.getName());
							string savePath = Path.Combine(baseDir, Path.GetDirectoryName(entry.getName()));
							string targetPath = Path.GetFullPath(Path.Combine(savePath, fileName));
							// An entry resolving outside the base, e.g. "..\x.txt", aborts
							// extraction; files already written stay.
							if (!targetPath.StartsWith(baseRoot, StringComparison.OrdinalIgnoreCase))
							{
								throw new System.IO.IOException("Zip entry is outside of the target directory: " + entry.getName());
							}
							// Directory entries are skipped, so parent folders are created here.
							Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
							FileOutputStream outFile = new FileOutputStream(targetPath);
								
							try
							{
								// Copy the zip entry to a file
								this.CopyStream(inFile, outFile);
							}
							finally
							{
								outFile.close();
							}	
						}
						finally
						{
							inFile.close();
						}	
					}			
				}
			}
		}

		/// <summary>
		/// Zips an entire directory. Used internally.
		/// </summary>
		/// <param name="fos">The file to save to</param>
		/// <param name="zos">The output stream</param>
		/// <param name="di">The directory information</param>
		/// <param name="SRootDir">The Root directory</param>
		private void ZipDirectory(FileOutputStream fos, ZipOutputStream zos, DirectoryInfo di, string SRootDir)
		{
			char separator = Path.DirectorySeparatorChar;
			
			//Zip the files inside the directory
			FileInfo[] finfo = di.GetFiles();
			foreach (FileInfo fi in finfo)
			{
				// The zip is written inside the directory being zipped, so it is skipped by name;
				// a same-named file in a subdirectory is skipped too.
				if (fi.Name != zipFileName)
				{
					// SRootDir ends with a separator, so names are relative to the zipped
					// directory, e.g. "C:\data\logs\a\b.txt" becomes "a\b.txt".
					string filePath = fi.FullName.Substring(SRootDir.LastIndexOf(separator)+1);
					ZipEntry anEntry = new ZipEntry(filePath);
					// 8 is ZipEntry.DEFLATED.
					anEntry.setMethod(8);
					zos.putNextEntry(anEntry);				
					FileInputStream fis= new FileInputStream(fi.FullName);
					this.CopyStream(fis, zos);
					zos.closeEntry();
					fis.close();
				}
			}

			//Recurse through all subdirectories
			DirectoryInfo[] dinfo = di.GetDirectories();
			foreach (DirectoryInfo din in dinfo)
			{
				this.ZipDirectory(fos, zos, din, SRootDir);
			}
		}

		/// <summary>
		/// Zips a single file. Used internally.
		/// </summary>
		/// <param name="fos"></param>
		/// <param name="zos"></param>
		/// <param name="sFullName"></param>
		private void ZipOneFile(FileOutputStream fos, ZipOutputStream zos, string sFullName)
		{
			char separator = Path.DirectorySeparatorChar;
			// Only the file name is stored, with no directory part.
			string filePath = sFullName.Substring(sFullName.LastIndexOf(separator)+1);
			ZipEntry anEntry = new ZipEntry(filePath);
			anEntry.setMethod(8);
			zos.putNextEntry(anEntry);
			FileInputStream fis= new FileInputStream(sFullName);

			CopyStream(fis, zos);
			zos.closeEntry();
			fis.close();
		}
        

		/// <summary>
		/// Internal method. Copys data from an input stream to an output stream.
		/// </summary>
		/// <param name="src"></param>
		/// <param name="dest"></param>
		private void CopyStream(FileInputStream src, ZipOutputStream dest)
		{
			this.CopyStream((InputStream)src, (OutputStream)dest);
			dest.flush();
		}


		/// <summary>
		/// Copys an input stream to an output stream
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		public void CopyStream(InputStream from, OutputStream to)
		{
			sbyte[] buf = new sbyte[8192];
			int length;
			// read returns -1 at the end of the stream; any non-positive count ends the copy.
			while ((length = from.read(buf,0, buf.Length)) > 0)
			{
				to.write(buf, 0, length);
			}
		}
	}
}
