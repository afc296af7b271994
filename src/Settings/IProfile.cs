namespace IDEA.Settings;

public interface IProfile
{
	/// <summary>
	/// Window positions and sizes, keyed by window name.
	/// </summary>
	ViewRestoringDictionary WindowPosSizeDictionary { get; }
}
