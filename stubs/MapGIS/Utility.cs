// Stand-in for the GIS host's MapGISClientControl.Utility: the binding the module's proxies use,
// export of rows to an Excel (XML spreadsheet) file, the small image tools the host's popup boxes
// show, and text shortening.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace MapGISClientControl
{
    public static class Utility
    {
        /// <summary>SOAP 1.1 over HTTP with quotas large enough for plan lists and media.</summary>
        public static Binding BasicBinding
        {
            get
            {
                return new BasicHttpBinding
                {
                    MaxBufferSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
                };
            }
        }

        /// <summary>
        /// An Excel XML spreadsheet of the rows: one header row with the first row's keys, then one
        /// row per dictionary with its values under those keys (as text).
        /// </summary>
        public static XDocument ExportExcelFromC1DataGrid(IList<IDictionary> rows)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            List<object> keys = new List<object>();
            if (rows.Count > 0) foreach (object k in rows[0].Keys) keys.Add(k);
            XElement table = new XElement(ss + "Table");
            table.Add(Row(ss, keys));
            foreach (IDictionary r in rows)
            {
                List<object> values = new List<object>();
                foreach (object k in keys) values.Add(r.Contains(k) ? r[k] : null);
                table.Add(Row(ss, values));
            }
            return new XDocument(
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Sheet1"), table)));
        }

        private static XElement Row(XNamespace ss, IEnumerable<object> values)
        {
            XElement row = new XElement(ss + "Row");
            foreach (object v in values)
                row.Add(new XElement(ss + "Cell", new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), v == null ? "" : v.ToString())));
            return row;
        }

        /// <summary>Asks the user where to save (a save-file dialog) and writes the rows there as an Excel file.</summary>
        public static void ExportExcel(IList<IDictionary> rows)
        {
            SaveFileDialog dialog = new SaveFileDialog { DefaultExt = "xls", Filter = "Excel (*.xls)|*.xls" };
            if (dialog.ShowDialog() != true) return;
            using (StreamWriter writer = new StreamWriter(dialog.OpenFile()))
                ExportExcelFromC1DataGrid(rows).Save(writer);
        }

        /// <summary>The export tool of a popup box: an image with the tip, clicking it calls the handler.</summary>
        public static UIElement GetExportImageControl(string tip, MouseButtonEventHandler handler)
        {
            return GetTitalImage("btnExport", null, tip, handler);
        }

        /// <summary>A tool of a popup box: a named image with the tip, clicking it calls the handler.</summary>
        public static UIElement GetTitalImage(string name, string imageUri, string tip, MouseButtonEventHandler handler)
        {
            Image image = new Image { Name = name, Cursor = Cursors.Hand };
            if (!string.IsNullOrEmpty(imageUri)) image.Source = new BitmapImage(new System.Uri(imageUri, System.UriKind.RelativeOrAbsolute));
            ToolTipService.SetToolTip(image, tip);
            if (handler != null) image.MouseLeftButtonDown += handler;
            return image;
        }

        /// <summary>The text cut to length characters with the suffix added when it is longer.</summary>
        public static string GetFixedLengthString(string text, int length, string suffix)
        {
            if (text == null || text.Length <= length) return text;
            return text.Substring(0, length) + suffix;
        }
    }
}
