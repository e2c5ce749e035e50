namespace PmHelper
{
	public class ReservedHelper
	{
		public ReservedHelper()
		{
		}
	}
}
