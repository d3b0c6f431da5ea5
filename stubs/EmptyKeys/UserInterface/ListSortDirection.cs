// Stand-in for the UI framework's sort direction.
namespace EmptyKeys.UserInterface
{
	public enum ListSortDirection
	{
		Ascending,
		Descending
	}
}
