/*
 * Appends one timestamped line to a daily log file in the getPPMBase folder, named from
 * getDataPostfix plus the current year, month and day; the writer is closed in finally even when
 * writing throws.
 */
using System;

public class ErrorLog
{
	public ErrorLog()
	{}

	public static void writeEntry(string error)
	{
		string logFile = "logDOTNET{0}_{1}_{2}_{3}.txt";

		logFile = String.Format(logFile, EVVOZO.Bll.Constants.getDataPostfix(), System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);

		System.IO.StreamWriter sw = new System.IO.StreamWriter(EVVOZO.Bll.Constants.getPPMBase() + "//" + logFile, true);

		try
		{
			sw.WriteLine(System.DateTime.Now.ToString() + ": " + error);
		}
		finally
		{
			sw.Close();
		}
	}
}
