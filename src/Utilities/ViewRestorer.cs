/*
 * Keeps window position and size entries in a static profile stored as XML in an app-data file.
 * For windows of type Window, startup reads the file and closing writes it; other types only touch
 * the in-memory entries. Entries are keyed by short window name: a new name gets the default model
 * on load, and on store a default entry is replaced by a fresh model before it takes the view
 * data.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using IDEA.Settings;
using IDEA.UI.Models.ViewRestoring;

namespace IDEA.UI.Wpf.Utilities;

public static class ViewRestorer
{
#region SessionData
	private const string DefaultSessionName = "Window.session";

	static IProfile? _sessionData;
	private static IProfile SessionData
	{
		get
		{
			// Created lazily on first read, so the getter never returns null.
			return _sessionData ??= new Profile();
		}
		set
		{
			if (_sessionData != value)
				_sessionData = value;
		}
	}
#endregion
	/// <summary>
	/// Rereads the file even when entries are already in memory, replacing them when the file
	/// exists and deserializes to a Profile.
	/// </summary>
	public static void UpdateSessionData()
	{
		LoadSessionData(false);
	}

	public static void LoadConfigOnAppStartup(string complexWindowName, IViewSize currentViewData, WindowType windowType = WindowType.Window)
	{
		if (windowType == WindowType.Window)
			LoadSessionData();

		ManipulateSessionData(complexWindowName, currentViewData, SessionType.Load);
	}

	public static void SaveConfigOnAppClosed(string complexWindowName, IViewSize currentViewData, WindowType windowType = WindowType.Window)
	{
		ManipulateSessionData(complexWindowName, currentViewData, SessionType.Store);

		if (windowType == WindowType.Window)
			SaveSessionData();
	}

	private static string GetActualWindowName(string complexWindowName)
	{
		// Takes the last run of word characters, so MyApp.Views.MainWindow becomes MainWindow;
		// windows sharing that short name share one entry.
		return Regex.Match(complexWindowName, @"(\w+)", RegexOptions.RightToLeft).Value;
	}

	private static string GetWindowSessionFilePath()
	{
		return AppDataPath.GetFilename(DefaultSessionName);
	}

	private static void ManipulateSessionData(string complexWindowName, IViewSize currentViewData, SessionType sessionType)
	{
		if (String.IsNullOrWhiteSpace(complexWindowName))
			return;

		if (currentViewData is null)
			return;

		var normalWindowName = GetActualWindowName(complexWindowName);

		if (String.IsNullOrWhiteSpace(normalWindowName) || SessionData is null)
		{
			return;
		}

		ViewRestoringModel? model;
		SessionData.WindowPosSizeDictionary.TryGetValue(normalWindowName, out model);

		if (sessionType == SessionType.Load)
		{
			if (model is null)
			{
				// A first-seen window gets the default model and its view data is left unchanged.
				SessionData.WindowPosSizeDictionary.Add(normalWindowName, ViewRestoringModel.DefaultWindowModel);
			}
			else
			{
				if (model == ViewRestoringModel.DefaultWindowModel)
					return;

				model.SetCurrentViewData(currentViewData);
			}
		}
		else
		{
			// A name never loaded has no entry, so nothing is stored for it.
			if (model is null)
				return;

			// The default value itself stays untouched because a new model takes its place before
			// any data is written into it.
			if (model == ViewRestoringModel.DefaultWindowModel)
				model = SessionData.WindowPosSizeDictionary[normalWindowName] = new ViewRestoringModel();

			model.GetCurrentViewData(currentViewData);
		}
	}

	private static void LoadSessionData(bool validateContent = true)
	{
		// With validation on, a filled dictionary is kept and the file is not read again.
		if (validateContent && SessionData is not null && SessionData.WindowPosSizeDictionary.Count != 0)
			return;

		var windowSessionFile = GetWindowSessionFilePath();
		if (File.Exists(windowSessionFile))
		{
			using (var fileStream = new FileStream(windowSessionFile, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var deserializer = new XmlSerializer(typeof(Profile));
				// A root that is not a Profile leaves current data in place; malformed XML makes
				// Deserialize throw.
				var deserializedProfile = deserializer.Deserialize(fileStream) as Profile;
				if (deserializedProfile is not null)
				{
					SessionData = deserializedProfile;
				}
			}
		}

		if (SessionData is null)
			SessionData = new Profile();
	}

	private static void SaveSessionData()
	{
		var windowSessionFile = GetWindowSessionFilePath();
		var writerSettings = new XmlWriterSettings()
		{
			NewLineOnAttributes = true,
			Indent = true,
			IndentChars = "  ",
			Encoding = UTF8Encoding.UTF8
		};

		if (SessionData is null)
			return;

		// Keys are copied first because entries are removed in the loop; entries still equal to
		// the default are not written.
		foreach (var key in SessionData.WindowPosSizeDictionary.Keys.ToList())
		{
			if (SessionData.WindowPosSizeDictionary[key] == ViewRestoringModel.DefaultWindowModel)
				SessionData.WindowPosSizeDictionary.Remove(key);
		}

		// The file is overwritten with indented UTF-8 XML, each attribute on its own line.
		using var writer = XmlWriter.Create(windowSessionFile, writerSettings);
		var serializer = new XmlSerializer(typeof(Profile));
		serializer.Serialize(writer, SessionData);
	}
}
