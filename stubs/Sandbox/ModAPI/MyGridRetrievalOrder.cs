// Stand-in for the mod API's retrieval order: a stored grid on its way to the terminal.
using System;

namespace Sandbox.ModAPI
{
	public class MyGridRetrievalOrder
	{
		public Guid GridId;
		public string DisplayName;
		public long CountdownMs;
		public long CreditsPaid;

		public MyGridRetrievalOrder Clone()
		{
			return (MyGridRetrievalOrder)MemberwiseClone();
		}
	}
}
