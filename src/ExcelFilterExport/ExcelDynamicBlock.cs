namespace ExcelFilterExport
{
	/// <summary>
	/// 动态块
	/// </summary>
	public class ExcelDynamicBlock
	{
		public int StartCol;
		public int StartRow;
		public int EndCol;
		public int EndRow;
		/// <summary>
		/// 列跨距
		/// </summary>
		public int ColSpan = 1;
		/// <summary>
		/// 行跨距
		/// </summary>
		public int RowSpan = 1;
		/// <summary>
		/// 值
		/// </summary>
		public string CellValue = "";

		/// <summary>
		/// 是否是int类型值
		/// </summary>
		public bool IsIntValue = false;
	}
}
