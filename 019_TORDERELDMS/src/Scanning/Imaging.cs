/*
 * Reads the page count and resolution of an image file by importing it into a fresh ImgX object on
 * each call. Each method brackets its log output with ScanLog.AddIndent and DeleteIndent. Failures
 * are logged and turned into a neutral result instead of an exception.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Summary description for Imaging.
	/// </summary>
	[ComVisible(false)]
	public partial class Imaging
	{
		public Imaging()
		{
			ScanLog.AddIndent();
			ScanLog.WriteLog ("--> Imaging::Imaging");	
			ScanLog.WriteLog ("<-- Imaging::Imaging");	
			ScanLog.DeleteIndent();
		}

		/// <summary>
		/// Returns the number of images in the file, such as 3 for a three-page TIFF. A read error
		/// also returns 0, so callers cannot tell an unreadable file from an empty one.
		/// </summary>
		public static int GetImageCount(string fileName)
		{
			ImgX6.ImgX objImage = new ImgX6.ImgXClass();
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Imaging::GetImageCount");	
				objImage.Import.FromFile(fileName,0,"");

				return objImage.Images.Count ;
			}
			catch(Exception ex)
			{
				Console.WriteLine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
				ScanLog.WriteLog ("Exception: " + ex.Message);	
				return 0;
			}
			finally
			{
				// The finally block runs on every path, so each AddIndent is matched by a
				// DeleteIndent even after an exception.
				ScanLog.WriteLog ("<-- Atala2::GetImageCount");	
				ScanLog.DeleteIndent();
			}
		} // GetImageCount
		/// <summary>
		/// Returns "SEITEN", the page count, and "DPI", the horizontal resolution of the first
		/// page, both as strings. If the import fails the table is empty; if reading the first page
		/// fails, only "SEITEN" is present.
		/// </summary>
		public static Hashtable GetBelegInfos(string fileName)
		{
			Hashtable belegInfos = new Hashtable();
			ImgX6.ImgX objImage = new ImgX6.ImgXClass();
			try
			{				
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Imaging::GetImageCount");	
				objImage.Images.Clear(""); 
				objImage.Import.FromFile(fileName,0,"");

				belegInfos.Add("SEITEN",Convert.ToString(objImage.Images.Count));
				belegInfos.Add("DPI", objImage.Images[0].DotsPerInchX.ToString ());
			}
			catch(Exception ex)
			{
				Console.WriteLine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
				ScanLog.WriteLog ("Exception: " + ex.Message);	
			}
			finally
			{
				ScanLog.WriteLog ("<-- Atala2::GetImageCount");	
				ScanLog.DeleteIndent();
			} 
			return belegInfos;
		}
	} // End of Class Imaging
}
