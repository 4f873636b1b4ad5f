using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.Report;
using VelvaTra.Report.ReportLayout;

namespace VelvaTra
{
    internal static class Functions
    {
        /// <summary>Identifies this machine: its name and the physical address of the first network adapter that has one.</summary>
        internal static string GMSN()
        {
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(a => a.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0));
            return Environment.MachineName + adapter?.GetPhysicalAddress().ToString();
        }

        /// <summary>Base64 of the SHA-256 of the UTF-8 password, as FirstLoginSettingForm stores it.</summary>
        internal static string GetPasswordHash(string password)
        {
            using SHA256 sha256 = SHA256.Create();
            return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(password)));
        }

        /// <summary>Fills Core.LabelCache with the labels of Core.Language by "Table|Field".</summary>
        internal static void LoadAllLabels()
        {
            using AppDBContext context = new();
            foreach (LabelEntity label in context.Labels.Where(l => l.Language == Core.Instance.Language).ToList())
            {
                Core.Instance.LabelCache.Set(label.Table + "|" + label.Field, label);
            }
        }

        /// <summary>Stores the built-in Item reports, a list and a card, where the group has none.</summary>
        internal static void Update()
        {
            using AppDBContext context = new();
            string group = ReportGroupEnum.Item.ToString();
            if (context.Reports.Any(r => r.Group == group))
            {
                return;
            }
            context.Reports.Add(BuiltInReport("Seznam předmětů", DevExpress.XtraReports.UI.ReportKind.List,
                nameof(ItemReportData.Name), nameof(ItemReportData.Number), nameof(ItemReportData.CategoryName), nameof(ItemReportData.StateName), nameof(ItemReportData.Count), nameof(ItemReportData.Price)));
            context.Reports.Add(BuiltInReport("Karta předmětu", DevExpress.XtraReports.UI.ReportKind.Card,
                nameof(ItemReportData.MainImage), nameof(ItemReportData.Name), nameof(ItemReportData.Number), nameof(ItemReportData.CategoryName), nameof(ItemReportData.StateName),
                nameof(ItemReportData.Description), nameof(ItemReportData.Count), nameof(ItemReportData.Price), nameof(ItemReportData.AcquisitionDate), nameof(ItemReportData.Pictures)));
            context.SaveChanges();
        }

        private static ReportEntity BuiltInReport(string name, DevExpress.XtraReports.UI.ReportKind kind, params string[] fields)
        {
            MINIReport report = new() { Title = name, Kind = kind };
            report.Fields.AddRange(fields);
            using MemoryStream stream = new();
            report.SaveLayoutToXml(stream);
            return new ReportEntity { CreateDate = DateTime.Now, Group = report.GroupName, Name = name, Layout = stream.ToArray() };
        }
    }
}
