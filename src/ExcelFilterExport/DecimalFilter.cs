namespace ExcelFilterExport
{
	/// <summary>
	/// 数字过滤器
	/// </summary>
	public class DecimalFilter
	{
		private string name = string.Empty;
		/// <summary>
		/// 名字
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// 过滤的值
		/// </summary>
		private string stringValue = string.Empty;
		/// <summary>
		/// Keeps the filter value as entered text next to the parsed Value, so both forms stay
		/// available.
		/// </summary>
		public string StringValue
		{
			get { return stringValue; }
			set { stringValue = value; }
		}

		private double value;
		/// <summary>
		/// 过滤的值
		/// </summary>
		public double Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		/// <summary>
		/// 比较符
		/// </summary>
		private string compare = "=";
		public string Compare
		{
			get { return compare; }
			set { compare = value; }
		}
	}
}
