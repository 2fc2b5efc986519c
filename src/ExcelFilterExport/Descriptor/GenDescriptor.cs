/*
 * Holds the settings of one report export: data file, template, result location, output flags, the
 * Excel range to read and a list of filters. It converts these settings to and from XML.
 * MicroReportDescriptor writes itself as a MicroReport element with one attribute per scalar
 * setting, an ExcelDataRange child written by ExcelDataRangeDescriptor, and a Filters child whose
 * contents each FilterDescriptor writes; LoadFromXML reads the same shape back and keeps defaults
 * for missing or empty attributes. The three path properties are stored relative to the
 * executable's folder when they lie under it. SimpleClone copies references to the range and
 * filters, while DeepClone gives the target its own copies.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace ExcelFilterExport.Descriptor
{
    public class MicroReportDescriptor
    {
        /// <summary>
        /// The path fields start empty. Once set through their properties, each holds a path
        /// relative to the executable's folder when the value lay under it, or the value unchanged
        /// otherwise.
        /// </summary>
        string dataFileName = "";
        string resultFilePath = "";
        string templateFileName = "";
        string resultFileName = "";
        string templateType = "";
        /// <summary>
        /// These defaults remain whenever a loaded element lacks the matching attribute or has it
        /// empty.
        /// </summary>
        bool isAutoGenerateExcel = true;
        bool isOpenExcel = true;
        string dataSheetName = "";
        bool isPlainOutput = false;
        /// <summary>
        /// Starts non-null so Save writes an ExcelDataRange child by default.
        /// </summary>
        ExcelDataRangeDescriptor excelDataRange = new ExcelDataRangeDescriptor();
        /// <summary>
        /// The list object is created once here; LoadFromXML and both clone methods add to it
        /// rather than replace it, though the Filters setter can swap it.
        /// </summary>
        List<FilterDescriptor> filters = new List<FilterDescriptor>();

        /// <summary>
        /// DisplayName gives the label that component-model UIs such as PropertyGrid show in place
        /// of the property name; the XML uses the property names, not these labels.
        /// </summary>
        [DisplayName("数据文件名称")]
        public string DataFileName
        {
            get
            {
                return dataFileName;
            }
            set
            {
                // The value goes through GetRelativePath, so it must not be null; an absolute path
                // under the executable's folder is stored shortened.
                dataFileName = GetRelativePath(value);
            }
        }

        [DisplayName("结果保存路径")]
        public string ResultFilePath
        {
            get
            {
                return resultFilePath;
            }
            set
            {
                resultFilePath = GetRelativePath(value);
            }
        }
        [DisplayName("模板文件名称")]
        public string TemplateFileName
        {
            get
            {
                return templateFileName;
            }
            set
            {
                templateFileName = GetRelativePath(value);
            }
        }

       

       

        /// <summary>
        /// Builds the executable's folder with a trailing separator and strips it as a prefix. With
        /// the program at C:\App\tool.exe, C:\App\data\in.xls becomes data\in.xls, while D:\in.xls
        /// or an already relative data\in.xls is returned as given. The StartsWith check is
        /// case-sensitive, so C:\app\data\in.xls stays absolute.
        /// </summary>
        private string GetRelativePath(string fileName)
        {
            string rootDir = string.Format("{0}{1}",Path.GetDirectoryName(Application.ExecutablePath),Path.DirectorySeparatorChar);
            if (fileName.StartsWith(rootDir))
            {
                // TrimStart removes any further separators after the prefix, so
                // C:\App\\data\in.xls also gives data\in.xls.
                return fileName.Substring(rootDir.Length).TrimStart(Path.DirectorySeparatorChar);
            }
            else
            {
                return fileName;
            }
        }
       
        /// <summary>
        /// Unlike the three path properties, this value does not pass through GetRelativePath and
        /// is stored exactly as given.
        /// </summary>
        [DisplayName("结果文件名称")]
        public string ResultFileName
        {
            get
            {
                return resultFileName;
            }
            set
            {
                resultFileName = value;
            }
        }
        [DisplayName("模板的类型")]
        public string TemplateType
        {
            get
            {
                return templateType;
            }
            set
            {
                templateType = value;
            }
        }
        [DisplayName("是否自动生成Excel")]
        public bool IsAutoGenerateExcel
        {
            get
            {
                return isAutoGenerateExcel;
            }
            set
            {
                isAutoGenerateExcel = value;
            }
        }

        [DisplayName("是否自动打开文件")]
        public bool IsOpenExcel
        {
            get
            {
                return isOpenExcel;
            }
            set
            {
                isOpenExcel = value;
            }
        }

        [DisplayName("DataSheetName")]
        public string DataSheetName
        {
            get
            {
                return dataSheetName;
            }
            set
            {
                dataSheetName = value;
            }
        }

        [DisplayName("是否白板输出")]
        public bool IsPlainOutput
        {
            get
            {
                return isPlainOutput;
            }
            set
            {
                isPlainOutput = value;
            }
        }
        [DisplayName("数据范围设置")]
        public ExcelDataRangeDescriptor ExcelDataRange
        {
            get
            {
                return excelDataRange;
            }
            set
            {
                excelDataRange = value;
            }
        }

        [DisplayName("过滤条件集合")]
        public List<FilterDescriptor> Filters
        {
            get
            {
                return filters;
            }
            set
            {
                filters = value;
            }
        }

        /// <summary>
        /// A missing file gives a descriptor with all defaults rather than an error; a file that is
        /// not well-formed XML makes LoadXml throw XmlException.
        /// </summary>
        public static MicroReportDescriptor LoadDescriptor(string fileFullPath)
        {
            if (File.Exists(fileFullPath) == false)
            {
                return new MicroReportDescriptor();
            }
            string content = File.ReadAllText(fileFullPath);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            // The root element's name is not checked, so any element is read as a MicroReport.
            return LoadFromXML(doc.DocumentElement);
        }

        /// <summary>
        /// Parses a string such as the one GetContent returns.
        /// </summary>
        public static MicroReportDescriptor LoadFromContent(string content)
        {            
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            return LoadFromXML(doc.DocumentElement);
        }
        /// <summary>
        /// Starts from a default descriptor and overwrites a setting only when its attribute exists
        /// and is non-empty, so a partial element still loads. Path attributes pass through the
        /// property setters and are made relative again.
        /// </summary>
        public static MicroReportDescriptor LoadFromXML(XmlElement node)
        {
            MicroReportDescriptor descriptor = new MicroReportDescriptor();
            if (node.Attributes["ResultFileName"] != null
                && !string.IsNullOrEmpty(node.Attributes["ResultFileName"].Value))
            {
                descriptor.ResultFileName = node.Attributes["ResultFileName"].Value;
            }
            if (node.Attributes["TemplateType"] != null
                && !string.IsNullOrEmpty(node.Attributes["TemplateType"].Value))
            {
                descriptor.TemplateType = node.Attributes["TemplateType"].Value;
            }
            if (node.Attributes["DataFileName"] != null
              && !string.IsNullOrEmpty(node.Attributes["DataFileName"].Value))
            {
                descriptor.DataFileName = node.Attributes["DataFileName"].Value;
            }

            if (node.Attributes["ResultFilePath"] != null
              && !string.IsNullOrEmpty(node.Attributes["ResultFilePath"].Value))
            {
                descriptor.ResultFilePath = node.Attributes["ResultFilePath"].Value;
            }

            if (node.Attributes["TemplateFileName"] != null
                && !string.IsNullOrEmpty(node.Attributes["TemplateFileName"].Value))
            {
                descriptor.TemplateFileName = node.Attributes["TemplateFileName"].Value;
            }

            if (node.Attributes["IsAutoGenerateExcel"] != null
               && !string.IsNullOrEmpty(node.Attributes["IsAutoGenerateExcel"].Value))
            {
                // bool.Parse accepts True or False in any case, with surrounding spaces; any other
                // text throws FormatException and stops the whole load.
                descriptor.IsAutoGenerateExcel = bool.Parse(node.Attributes["IsAutoGenerateExcel"].Value);
            }

            if (node.Attributes["IsOpenExcel"] != null
               && !string.IsNullOrEmpty(node.Attributes["IsOpenExcel"].Value))
            {
                descriptor.IsOpenExcel = bool.Parse(node.Attributes["IsOpenExcel"].Value);
            }

            if (node.Attributes["DataSheetName"] != null
               && !string.IsNullOrEmpty(node.Attributes["DataSheetName"].Value))
            {
                descriptor.DataSheetName = node.Attributes["DataSheetName"].Value;
            }
            if (node.Attributes["IsPlainOutput"] != null
               && !string.IsNullOrEmpty(node.Attributes["IsPlainOutput"].Value))
            {
                descriptor.IsPlainOutput = bool.Parse(node.Attributes["IsPlainOutput"].Value);
            }

            // Without this child, the default range from the field initializer stays in place.
            XmlNode rangeNode = node.SelectSingleNode("ExcelDataRange");
            if (rangeNode != null)
            {
                descriptor.ExcelDataRange = ExcelDataRangeDescriptor.LoadFromXML(rangeNode as XmlElement); 
            }
            // The path is relative to node, so only Filter elements inside a direct Filters child
            // count. They are appended in document order after any entries already in the list,
            // which for a fresh descriptor means none.
            XmlNodeList filtersNode = node.SelectNodes("Filters/Filter");
            foreach (XmlNode filterNode in filtersNode)
            {
                descriptor.Filters.Add(FilterDescriptor.LoadFromXML(filterNode as XmlElement));
            }

            return descriptor;
        }

        /// <summary>
        /// doc.Save creates the file at fileName, or overwrites it if it exists.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            SaveToXML(doc);
            doc.Save(fileName);
        }
        /// <summary>
        /// The document must not already have a root element: XmlDocument allows only one, and
        /// AppendChild would throw InvalidOperationException.
        /// </summary>
        public XmlNode SaveToXML(XmlDocument doc)
        {
            XmlElement rootNode = doc.CreateElement("MicroReport");
            doc.AppendChild(rootNode);
            Save(rootNode);
            return rootNode;
        }

        /// <summary>
        /// Nests a new MicroReport element under an existing element; node must belong to a
        /// document, which creates the new element.
        /// </summary>
        public XmlNode SaveToXML(XmlElement node)
        {
            XmlDocument doc = node.OwnerDocument;
            XmlElement rootNode = doc.CreateElement("MicroReport");
            node.AppendChild(rootNode);
            Save(rootNode);
            return rootNode;
        }

        /// <summary>
        /// Returns the OuterXml of the root only, so no XML declaration is included;
        /// LoadFromContent reads this string back.
        /// </summary>
        public string GetContent()
        {
            XmlDocument doc = new XmlDocument();
            SaveToXML(doc);
            return doc.DocumentElement.OuterXml;
        }

        /// <summary>
        /// Writes every scalar as an attribute even when it is empty; LoadFromXML then skips empty
        /// attributes, so empty strings round-trip to the empty defaults. Booleans are written as
        /// True or False by bool.ToString, which bool.Parse reads back. Children are appended, not
        /// replaced, so node should be fresh: saving twice into one element leaves two
        /// ExcelDataRange and two Filters children.
        /// </summary>
        public void Save(XmlElement node)
        {
            XmlDocument doc = node.OwnerDocument;

            node.SetAttribute("ResultFileName", ResultFileName);
            node.SetAttribute("TemplateType", TemplateType);
            node.SetAttribute("DataFileName", DataFileName);
            node.SetAttribute("ResultFilePath", ResultFilePath);
            node.SetAttribute("TemplateFileName", TemplateFileName);
            node.SetAttribute("IsAutoGenerateExcel", IsAutoGenerateExcel.ToString());
            node.SetAttribute("IsOpenExcel", IsOpenExcel.ToString());
            node.SetAttribute("DataSheetName", DataSheetName);
            node.SetAttribute("IsPlainOutput", IsPlainOutput.ToString());

            // A null range writes no child, and loading that element then gives the default range
            // rather than null.
            if (ExcelDataRange != null)
            {
                XmlElement rangeNode = doc.CreateElement("ExcelDataRange");
                node.AppendChild(rangeNode);
                ExcelDataRange.Save(rangeNode);
            }
            
            // The Filters element is written even when there are no filters, as an empty
            // container.
            XmlElement filtersNode = doc.CreateElement("Filters");
            node.AppendChild(filtersNode);
            foreach (FilterDescriptor filter in Filters)
            {
                filter.SaveToXML(filtersNode);
            }
        }

        
        /// <summary>
        /// Copies the scalars, but the target then shares the source's ExcelDataRange object and
        /// FilterDescriptor instances, so editing a filter through either descriptor changes both.
        /// The Filters list itself stays the target's own.
        /// </summary>
        public void SimpleClone(MicroReportDescriptor source)
        {
            ResultFileName = source.ResultFileName;
            TemplateType = source.TemplateType;
            // Assigning through the setter runs GetRelativePath again; the source value is already
            // relative or lies outside the root, so it is kept as is.
            DataFileName = source.DataFileName;
            ResultFilePath = source.ResultFilePath;
            TemplateFileName = source.TemplateFileName;    
            IsAutoGenerateExcel = source.IsAutoGenerateExcel;
            IsOpenExcel = source.IsOpenExcel;
            DataSheetName = source.DataSheetName;
            IsPlainOutput = source.IsPlainOutput;
            ExcelDataRange = source.ExcelDataRange;

            Filters.Clear();
            Filters.AddRange(source.Filters);
        }
        /// <summary>
        /// Produces a descriptor that shares no mutable range or filter object with the source.
        /// source.ExcelDataRange must be non-null, because its fields are read directly.
        /// </summary>
        public void DeepClone(MicroReportDescriptor source)
        {
            ResultFileName = source.ResultFileName;
            TemplateType = source.TemplateType;
            DataFileName = source.DataFileName;
            ResultFilePath = source.ResultFilePath;
            TemplateFileName = source.TemplateFileName;
            IsAutoGenerateExcel = source.IsAutoGenerateExcel;
            IsOpenExcel = source.IsOpenExcel;
            DataSheetName = source.DataSheetName;
            IsPlainOutput = source.IsPlainOutput;

            // Copies into a new range object, so a range shared through SimpleClone or the setter
            // is left as it was.
            ExcelDataRange = new ExcelDataRangeDescriptor();
            ExcelDataRange.DeepClone(source.ExcelDataRange);

            Filters.Clear();
            // Each filter is rebuilt through FilterDescriptor.DeepClone and added in the source's
            // order.
            foreach (FilterDescriptor filter in source.Filters)
            {
                FilterDescriptor newFilter = new FilterDescriptor();
                newFilter.DeepClone(filter);
                Filters.Add(newFilter);
            }
        }

    }

    /// <summary>
    /// Stores where the data sits in the sheet: start, title and end rows, start and end columns,
    /// and flags for title, end row and end column. Nothing here checks the indexes against each
    /// other or ties an end index to its flag. All indexes default to 1, HasTitle defaults to true,
    /// and the two end flags default to false.
    /// </summary>
    public class ExcelDataRangeDescriptor
    {
        int dataStartRowIndex = 1;
        int titleRowIndex = 1;
        int dataEndRowIndex = 1;
        bool hasTitle = true;
        bool hasEndRow = false;
        bool hasEndCol = false;
        int dataStartColIndex=1;
        int dataEndColIndex=1; 
      
    
       

       
       [DisplayName("数据开始行")]
       public int DataStartRowIndex
       {
           get
           {
               return dataStartRowIndex;
           }
           set
           {
               dataStartRowIndex = value;
           }
       }

       [DisplayName("标题行")]
       public int TitleRowIndex
       {
           get
           {
               return titleRowIndex;
           }
           set
           {
               titleRowIndex = value;
           }
       }

       [DisplayName("数据结束行")]
       public int DataEndRowIndex
       {
           get
           {
               return dataEndRowIndex;
           }
           set
           {
               dataEndRowIndex = value;
           }
       }

       [DisplayName("是否有标题")]
       public bool HasTitle
       {
           get
           {
               return hasTitle;
           }
           set
           {
               hasTitle = value;
           }
       }
       [DisplayName("是否控制结束行")]
       public bool HasEndRow
       {
           get
           {
               return hasEndRow;
           }
           set
           {
               hasEndRow = value;
           }
       }
       [DisplayName("是否控制结束列")]
       public bool HasEndCol
       {
           get
           {
               return hasEndCol;
           }
           set
           {
               hasEndCol = value;
           }
       }
       [DisplayName("开始列")]
       public int DataStartColIndex
       {
           get
           {
               return dataStartColIndex;
           }
           set
           {
               dataStartColIndex = value;
           }
       }
       [DisplayName("结束列")]
       public int DataEndColIndex
       {
           get
           {
               return dataEndColIndex;
           }
           set
           {
               dataEndColIndex = value;
           }
       }
      
        /// <summary>
        /// Follows the same pattern as MicroReportDescriptor.LoadDescriptor: a missing file gives
        /// defaults, and malformed XML throws.
        /// </summary>
        public static ExcelDataRangeDescriptor LoadDescriptor(string fileFullPath)
        {
            if (File.Exists(fileFullPath) == false)
            {
                return new ExcelDataRangeDescriptor();
            }
            string content = File.ReadAllText(fileFullPath);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            return LoadFromXML(doc.DocumentElement);
        }

        public static ExcelDataRangeDescriptor LoadFromContent(string content)
        {            
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            return LoadFromXML(doc.DocumentElement);
        }
        /// <summary>
        /// Sets only the attributes that are present and non-empty. int.Parse throws
        /// FormatException on text such as 3.5, or OverflowException beyond the int range (for
        /// example 3000000000), and either one aborts the load.
        /// </summary>
        public static ExcelDataRangeDescriptor LoadFromXML(XmlElement node)
        {
            ExcelDataRangeDescriptor descriptor = new ExcelDataRangeDescriptor();
            if (node.Attributes["DataStartRowIndex"] != null
                && !string.IsNullOrEmpty(node.Attributes["DataStartRowIndex"].Value))
            {
                descriptor.DataStartRowIndex = int.Parse(node.Attributes["DataStartRowIndex"].Value);
            }
            if (node.Attributes["TitleRowIndex"] != null
                && !string.IsNullOrEmpty(node.Attributes["TitleRowIndex"].Value))
            {
                descriptor.TitleRowIndex = int.Parse(node.Attributes["TitleRowIndex"].Value);
            }
            if (node.Attributes["DataEndRowIndex"] != null
              && !string.IsNullOrEmpty(node.Attributes["DataEndRowIndex"].Value))
            {
                descriptor.DataEndRowIndex = int.Parse(node.Attributes["DataEndRowIndex"].Value);
            }

            if (node.Attributes["HasTitle"] != null
              && !string.IsNullOrEmpty(node.Attributes["HasTitle"].Value))
            {
                descriptor.HasTitle = bool.Parse(node.Attributes["HasTitle"].Value);
            }

            if (node.Attributes["HasEndRow"] != null
                && !string.IsNullOrEmpty(node.Attributes["HasEndRow"].Value))
            {
                descriptor.HasEndRow = bool.Parse(node.Attributes["HasEndRow"].Value);
            }

            if (node.Attributes["HasEndCol"] != null
               && !string.IsNullOrEmpty(node.Attributes["HasEndCol"].Value))
            {
                descriptor.HasEndCol = bool.Parse(node.Attributes["HasEndCol"].Value);
            }

            if (node.Attributes["DataStartColIndex"] != null
               && !string.IsNullOrEmpty(node.Attributes["DataStartColIndex"].Value))
            {
                descriptor.DataStartColIndex = int.Parse(node.Attributes["DataStartColIndex"].Value);
            }
            if (node.Attributes["DataEndColIndex"] != null
               && !string.IsNullOrEmpty(node.Attributes["DataEndColIndex"].Value))
            {
                descriptor.DataEndColIndex = int.Parse(node.Attributes["DataEndColIndex"].Value);
            }

            
          
            return descriptor;
        }

        public void SaveToFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            SaveToXML(doc);
            doc.Save(fileName);
        }
        /// <summary>
        /// Writes an element named ExcelDataRange, the same name MicroReportDescriptor.Save uses
        /// for its child, so a standalone file and the nested element share one format.
        /// </summary>
        public XmlNode SaveToXML(XmlDocument doc)
        {
            XmlElement rootNode = doc.CreateElement("ExcelDataRange");
            doc.AppendChild(rootNode);
            Save(rootNode);
            return rootNode;
        }

        public XmlNode SaveToXML(XmlElement node)
        {
            XmlDocument doc = node.OwnerDocument;
            XmlElement rootNode = doc.CreateElement("ExcelDataRange");
            node.AppendChild(rootNode);
            Save(rootNode);
            return rootNode;
        }

        public string GetContent()
        {
            XmlDocument doc = new XmlDocument();
            SaveToXML(doc);
            return doc.DocumentElement.OuterXml;
        }
        /// <summary>
        /// Numbers are written with int.ToString and read by int.Parse, both using the current
        /// culture; booleans are written as True or False. SetAttribute overwrites an existing
        /// attribute of the same name, so saving again into one element replaces the values.
        /// </summary>
        public void Save(XmlElement node)
        {
            node.SetAttribute("DataStartRowIndex", DataStartRowIndex.ToString());           
            node.SetAttribute("TitleRowIndex", TitleRowIndex.ToString());
            node.SetAttribute("DataEndRowIndex", DataEndRowIndex.ToString());
            node.SetAttribute("HasTitle", HasTitle.ToString());
            node.SetAttribute("HasEndRow", HasEndRow.ToString());
            node.SetAttribute("HasEndCol", HasEndCol.ToString());
            node.SetAttribute("DataStartColIndex", DataStartColIndex.ToString());
            node.SetAttribute("DataEndColIndex", DataEndColIndex.ToString());
          
        }

       /// <summary>
       /// All fields are value types, so this method and DeepClone make the same full, independent
       /// copy.
       /// </summary>
       public void SimpleClone(ExcelDataRangeDescriptor source)
        {
            DataStartRowIndex = source.DataStartRowIndex;
            TitleRowIndex = source.TitleRowIndex;
            DataEndRowIndex = source.DataEndRowIndex;
            HasTitle = source.HasTitle;
            HasEndRow = source.HasEndRow;
            HasEndCol = source.HasEndCol;
            DataStartColIndex = source.DataStartColIndex;
            DataEndColIndex = source.DataEndColIndex;
        }
       public void DeepClone(ExcelDataRangeDescriptor source)
        {
            DataStartRowIndex = source.DataStartRowIndex;
            TitleRowIndex = source.TitleRowIndex;
            DataEndRowIndex = source.DataEndRowIndex;
            HasTitle = source.HasTitle;
            HasEndRow = source.HasEndRow;
            HasEndCol = source.HasEndCol;
            DataStartColIndex = source.DataStartColIndex;
            DataEndColIndex = source.DataEndColIndex;
        }
    }
}
