using System.Configuration;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>The client's options, read from the program's configuration.</summary>
    public static class ClientOptionManager
    {
        static ClientOptionManager()
        {
            TemplatesType = ConfigurationManager.AppSettings["TemplatesType"] ?? "1";
            IsPrintFIODirectorInTaxi = IsOn("IsPrintFIODirectorInTaxi");
            UseAutoCompleteInspector = IsOn("UseAutoCompleteInspector");
            RemoveCommas = IsOn("RemoveCommas");
        }

        /// <summary>"1": Microsoft Office templates, "2": OpenOffice.</summary>
        public static string TemplatesType { get; set; }
        /// <summary>A taxi permit is signed by the inspectorate's boss instead of the inspector.</summary>
        public static bool IsPrintFIODirectorInTaxi { get; set; }
        /// <summary>Autocomplete values are kept for each inspector apart.</summary>
        public static bool UseAutoCompleteInspector { get; set; }
        /// <summary>Commas are taken out of printed addresses.</summary>
        public static bool RemoveCommas { get; set; }

        private static bool IsOn(string key)
        {
            return ConfigurationManager.AppSettings[key] == "true";
        }
    }
}
