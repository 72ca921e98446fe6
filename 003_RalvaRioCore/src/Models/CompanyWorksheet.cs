#region Namespace/usings
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Newtonsoft.Json;
using System;
using System.Net.Http.Headers;
using static RalvaRio.Core.Models.CreditReport;
#endregion

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Class that represents the worksheets that are available to this particular account.
    /// </summary>
    public class CompanyWorksheet : ILogItem
    {
        /// <summary>
        /// Worksheet available to the account. LogValue identifies it in logs by file name.
        /// </summary>
        public string Category { get; set; }
        public enum CategoryTypes
        {
            None = 0,
            CRM = 2249,
            Desking = 2247,
            GoldDigger2 = 2461
        }
        /// <summary>
        /// "Form" needed to generate direct link.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Name to display in the UI.
        /// </summary>
        public string Name { get; set; }

        public string Html { get; set; }

        /// <summary>
        /// Direct link to adobe and redirect to active session in showroom.
        /// </summary>
        public string SigningUrl { get; set; }

        public string PreviewUrl { get => "https://qa.worksheets.example/reports/DealDesk/Worksheet.aspx?szFileName=Generic_Payoff.xslt&lPersonID=135033362&lDealId=221779390"; }

        public string ViewableDocumentUrl { get; set; }

        public string DisplayText { get => Name; }

        public string LogValue { get => FileName; }

        /// <summary>
        /// True for a name of Vehicle Analysis, or a file name containing XChangeAssessment or
        /// VehicleAnalysis, all ignoring case. Null name or file name counts as no match.
        /// </summary>
        public bool IsServiceEquity
        {
            get
            {
                if (Name?.Equals("Vehicle Analysis", StringComparison.OrdinalIgnoreCase) == true)
                {
                    return true;
                }

                if (FileName?.IndexOf("XChangeAssessment", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }

                if (FileName?.IndexOf("VehicleAnalysis", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }

                return false;
            }
        }

        public CompanyWorksheet()
        {
        }
    }
    #region Extensions
    /// <summary>
    /// Signing link returned for an activity.
    /// </summary>
    public class CompanyWorksheetSigningLink
    {
        public long? ActivityId { get; set; }
        public string SigningUrl { get; set; }
    }
    #endregion
}
