/*
 * Holds one filter condition (a field name, a comparison value and an operator, all stored as
 * text) and moves it to and from XML. Loading parses a file or a string and reads the three
 * attributes from its root element. A property keeps its empty default when its attribute is
 * missing or empty. Saving creates a Filter element, either as the root of a new document or as a
 * child of a given element, and Save writes the three attributes onto it. GetContent follows the
 * same path to return that element's markup as a string.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ExcelFilterExport.Descriptor
{
	public class FilterDescriptor
	{
		private string fieldName = "";

		[DisplayName("字段名称")]
		public string FieldName
		{
			get
			{
				return fieldName;
			}
			set
			{
				fieldName = value;
			}
		}

		private string propertyValue = "";

		[DisplayName("比较值")]
		public string PropertyValue
		{
			get
			{
				return propertyValue;
			}
			set
			{
				propertyValue = value;
			}
		}

		private string compareOperator = "";

		[DisplayName("比较符")]
		public string CompareOperator
		{
			get
			{
				return compareOperator;
			}
			set
			{
				compareOperator = value;
			}
		}

		public FilterDescriptor()
		{
		}

		#region 子结构操作

		/// <summary>
		/// 加载子结构
		/// </summary>
		/// <param name="fileFullPath">文件的完整路径</param>
		/// <returns></returns>
		public static FilterDescriptor LoadDescriptor(string fileFullPath)
		{
			// A missing file gives a descriptor with all three properties empty; a file that
			// exists but is not valid XML makes LoadXml throw.
			if (File.Exists(fileFullPath) == false)
				return new FilterDescriptor();

			string fileContent = File.ReadAllText(fileFullPath);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(fileContent);
			// Only the root element's attributes are read; its name and child nodes are not
			// checked.
			return LoadFromXML(doc.DocumentElement);
		}

		/// <summary>
		/// 直接加载字符串
		/// </summary>
		/// <param name="content"></param>
		/// <returns></returns>
		public static FilterDescriptor LoadFromContent(string content)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(content);
			return LoadFromXML(doc.DocumentElement);
		}

		public static FilterDescriptor LoadFromXML(XmlElement node)
		{
			FilterDescriptor descriptor = new FilterDescriptor();

			// Each attribute is optional. For example, an element with FieldName="Qty" and no
			// CompareOperator gives FieldName "Qty" and CompareOperator "".
			if (node.Attributes["FieldName"] != null
				&& !string.IsNullOrEmpty(node.Attributes["FieldName"].Value))
			{
				descriptor.FieldName = node.Attributes["FieldName"].Value;
			}

			if (node.Attributes["PropertyValue"] != null
				&& !string.IsNullOrEmpty(node.Attributes["PropertyValue"].Value))
			{
				descriptor.PropertyValue = node.Attributes["PropertyValue"].Value;
			}

			if (node.Attributes["CompareOperator"] != null
				&& !string.IsNullOrEmpty(node.Attributes["CompareOperator"].Value))
			{
				descriptor.CompareOperator = node.Attributes["CompareOperator"].Value;
			}

			return descriptor;
		}

		/// <summary>
		/// 保存子结构到一个文件
		/// </summary>
		public void SaveToFile(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			SaveToXML(doc);
			doc.Save(fileName);
		}

		/// <summary>
		/// 保存子结构到XML
		/// </summary>
		public XmlNode SaveToXML(XmlDocument doc)
		{
			XmlElement node = doc.CreateElement("Filter");
			// A document can hold only one root element, so this overload needs a document that
			// has none yet.
			doc.AppendChild(node);

			Save(node);

			return node;
		}

		/// <summary>
		/// 保存子结构到XML
		/// </summary>
		public XmlNode SaveToXML(XmlElement node)
		{
			// The child is created through the parent's own document, since an element made by
			// another document cannot be appended.
			XmlDocument doc = node.OwnerDocument;
			XmlElement childnode = doc.CreateElement("Filter");
			node.AppendChild(childnode);

			Save(childnode);

			return childnode;
		}

		/// <summary>
		/// 将该类的所有属性生成字符串
		/// </summary>
		/// <returns></returns>
		public string GetContent()
		{
			XmlDocument doc = new XmlDocument();
			SaveToXML(doc);
			// OuterXml returns just the Filter element with its attributes, which LoadFromContent
			// can read back into an equal descriptor.
			return doc.DocumentElement.OuterXml;
		}

		public void Save(XmlElement node)
		{
			// Empty properties are still written as empty attributes, and LoadFromXML treats an
			// empty attribute the same as a missing one.
			node.SetAttribute("FieldName", FieldName);

			node.SetAttribute("PropertyValue", PropertyValue);

			node.SetAttribute("CompareOperator", CompareOperator);
		}

		#endregion 子结构操作

		/// <summary>
		/// 将指定子结构的设置克隆到当前
		/// </summary>
		/// <param name="source"></param>
		public void SimpleClone(FilterDescriptor source)
		{
			// The three string properties are copied by reference, which is enough because strings
			// are immutable; DeepClone makes the same three assignments.
			this.FieldName = source.FieldName;
			this.PropertyValue = source.PropertyValue;
			this.CompareOperator = source.CompareOperator;
		}

		/// <summary>
		/// 将指定子结构的设置克隆到当前
		/// </summary>
		/// <param name="source"></param>
		public void DeepClone(FilterDescriptor source)
		{
			this.FieldName = source.FieldName;
			this.PropertyValue = source.PropertyValue;
			this.CompareOperator = source.CompareOperator;
		}
	}
}
