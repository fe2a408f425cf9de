using System.IO;
using Microsoft.VisualBasic;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Drives the word processor (Word) to fill the bookmarks of a template.</summary>
    public static class WordHelper
    {
        public static dynamic OpenWorkbook()
        {
            return Interaction.CreateObject("Word.Application");
        }

        /// <summary>A document from the template in the folder (none: the Templates folder); a new one made on it, when asTemplate.</summary>
        public static dynamic GetDoc(string templateName, ref dynamic wordApp, string templatesPath, bool asTemplate)
        {
            if (wordApp == null) wordApp = OpenWorkbook();
            var path = Path.Combine(templatesPath ?? ExcelHelper.TemplatesPath, templateName);
            return asTemplate ? wordApp.Documents.Add(path) : wordApp.Documents.Open(path);
        }

        /// <summary>
        /// Writes the value at the bookmark: at most length characters where a length is given, in the
        /// font size where it is positive; keepBookmark puts the bookmark back over the new text.
        /// </summary>
        public static void SetTemplate(dynamic doc, dynamic wordApp, string name, string value, int length = 0,
                                       float fontSize = -1f, bool keepBookmark = false)
        {
            if (!doc.Bookmarks.Exists(name)) return;
            var text = value ?? "";
            if (length > 0 && text.Length > length) text = text.Substring(0, length);
            var range = doc.Bookmarks[name].Range;
            if (fontSize > 0) range.Font.Size = fontSize;
            range.Text = text;
            if (keepBookmark) doc.Bookmarks.Add(name, range);
        }

        /// <summary>Shows the program with the document and lets the references go.</summary>
        public static void ReleaseWord(dynamic wordApp, dynamic doc)
        {
            wordApp.Visible = true;
            ExcelHelper.Release(doc);
            ExcelHelper.Release(wordApp);
        }
    }
}
