/*
 * Holds window positions and sizes by name, starting from an empty dictionary.
 */
namespace IDEA.Settings;

public class Profile : IProfile
{
	public ViewRestoringDictionary WindowPosSizeDictionary { get; set; } = new();
}
