/*
 * Holds one good name and its count, both as strings, through plain get and set properties.
 */
namespace CrystalReports
{
	public class LateralPrintFieldsClass
	{
		public string GoodName
		{
			get
			{
				return goodName;
			}
			
			set
			{
				goodName = value;
			}
		}
		private string goodName;
		
		public string Count
		{
			get
			{ 
				return count;
			}
			set
			{
				count = value;
			}
		}
		private string count;
	}
}
