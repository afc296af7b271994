/*
 * Declares two session kinds, Load and Store, with underlying values 0 and 1.
 */
namespace IDEA.UI.Models.ViewRestoring;

public enum SessionType
{
	Load,
	Store,
}
