using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Core;
using Html;

namespace DiagnosticReports
{
    /// <summary>
    /// Builds the HTML parts of the monitor status report and of the readiness reasons.
    /// </summary>
    public static class ReportHtml
    {
        /// <summary>
        /// The monitor table, then the lamp, the stored code count and the readiness verdict under
        /// the standard.
        /// </summary>
        public static IEnumerable<string> CreateReport(ReadinessStatus status, ModuleInfo standard)
        {
            List<string> parts = new List<string>();

            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.NameText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ContinuousText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.AvailableText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.CompleteText);
            table.Append("</tr>");
            foreach (ReadinessMonitor monitor in status.GetMonitors().ToArray())
            {
                table.Append("<tr>");
                HtmlTable.AppendCell(table, "td", monitor.GetName());
                HtmlTable.AppendCell(table, "td", YesNo(monitor.GetIsContinuous()));
                HtmlTable.AppendCell(table, "td", YesNo(monitor.GetIsAvailable()));
                HtmlTable.AppendCell(table, "td", YesNo(monitor.GetIsComplete()));
                table.Append("</tr>");
            }
            table.Append("</table>");
            parts.Add(table.ToString());

            HtmlTable summary = new HtmlTable();
            summary.AddRow(WelmeBex.Resources.General.Strings.MILText, status.IsMilOn() ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText);
            summary.AddRow(WelmeBex.Resources.General.Strings.NumberOfStoredCodesText, status.GetStoredCodeCount().ToString());

            List<string> reasons;
            bool ready = status.IsReady(standard, out reasons);
            summary.AddRow(WelmeBex.Resources.General.Strings.ReadinessStandardText, standard != null ? standard.ToString() : string.Empty);
            summary.AddRow(string.Empty, ready ? WelmeBex.Resources.General.Strings.ReadinessVehicleReady : WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady);
            parts.Add(summary.ToHtml());

            if (reasons.Count > 0)
                parts.AddRange(CreateReasonList(reasons));

            return parts;
        }

        /// <summary>
        /// The reasons as a list, one item each.
        /// </summary>
        public static IEnumerable<string> CreateReasonList(List<string> reasons)
        {
            StringBuilder list = new StringBuilder();
            list.Append("<ul>");
            foreach (string reason in reasons)
                list.Append("<li>").Append(WebUtility.HtmlEncode(reason ?? string.Empty)).Append("</li>");
            list.Append("</ul>");
            return new string[] { list.ToString() };
        }

        private static string YesNo(bool value)
        {
            return value ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText;
        }

        /// <summary>
        /// The vehicle's calibration information: the VIN, calibration IDs and verification
        /// numbers as the calibration view lists them, then the in-use performance tracking
        /// counters.
        /// </summary>
        public static IEnumerable<string> CreateReport(CalibrationInformation info)
        {
            List<string> parts = new List<string>();
            CalibrationValues calibrations = info.GetCalibrations();
            HtmlTable general = new HtmlTable();
            general.AddRow(WelmeBex.Resources.General.Strings.VehicleIdentificationNumberText, calibrations.GetVin());
            foreach (CalibrationIdentifier calibration in calibrations.GetCalibrationIds())
                general.AddRow(Describe(WelmeBex.Resources.General.Strings.CalibrationIDText, calibration), calibration.GetValue());
            foreach (CalibrationIdentifier verification in calibrations.GetVerificationNumbers())
                general.AddRow(Describe(WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText, verification), verification.GetValue());
            parts.Add(general.ToHtml());

            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.CounterText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
            table.Append("</tr>");
            if (info.GetCounters() != null)
            {
                foreach (PerformanceTrackingCounter counter in info.GetCounters())
                {
                    table.Append("<tr>");
                    HtmlTable.AppendCell(table, "td", counter.GetName());
                    HtmlTable.AppendCell(table, "td", counter.GetDescription());
                    HtmlTable.AppendCell(table, "td", counter.GetValue().ToString());
                    table.Append("</tr>");
                }
            }
            table.Append("</table>");
            parts.Add(table.ToString());
            return parts;
        }

        private static string Describe(string caption, CalibrationIdentifier identifier)
        {
            if (string.IsNullOrEmpty(identifier.GetLabel()))
                return caption;
            return string.Format(App.PayloadLoader.feo(), caption, identifier.GetLabel());
        }
    }
}
