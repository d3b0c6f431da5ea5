// Stand-in for the UI framework's data-grid sorting: the column that a person clicked and its sort direction.
namespace EmptyKeys.UserInterface.Controls
{
	public class DataGridSortingEventArgs
	{
		public DataGridSortingEventArgs(DataGridColumn column)
		{
			Column = column;
		}

		public DataGridColumn Column { get; }
	}

	public class DataGridColumn
	{
		public string SortMemberPath { get; set; }

		public ListSortDirection? SortDirection { get; set; }
	}
}
