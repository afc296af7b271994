using System;
using System.IO;

namespace IDEA.Settings;

public static class AppDataPath
{
	/// <summary>
	/// Gives the path of fileName in a folder named after the running program under the user's
	/// application-data folder, creating that folder when it is missing.
	/// </summary>
	public static string GetFilename(string fileName)
	{
		var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create);
		var programFolder = Path.Combine(appDataFolder, AppDomain.CurrentDomain.FriendlyName);
		Directory.CreateDirectory(programFolder);

		return Path.Combine(programFolder, fileName);
	}
}
