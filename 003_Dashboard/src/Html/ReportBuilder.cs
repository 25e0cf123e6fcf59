using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Core;

namespace Html
{
    /// <summary>
    /// Builds the HTML of the freeze frame and the monitor status reports.
    /// </summary>
    public static class ReportBuilder
    {
        /// <summary>
        /// One table of the frame's rows, as the freeze frame view lists them: the code that
        /// stored the frame first, when there is one, then each snapshot's parameters in order.
        /// </summary>
        public static IEnumerable<string> CreateNodes(FreezeFrame frame)
        {
            List<Dashboard.FreezeFrameView.FrameRow> rows = new List<Dashboard.FreezeFrameView.FrameRow>();
            if (frame.CodeData != null)
                rows.Add(new Dashboard.FreezeFrameView.FrameRow(new TroubleCodePid(Vehicle.Diagnostics.ValueKind.Float, DateTime.UtcNow, frame.CodeData)));
            foreach (Snapshot snapshot in frame.Snapshots)
                foreach (ParameterBase parameter in snapshot)
                    rows.Add(new Dashboard.FreezeFrameView.FrameRow(parameter));

            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.NameText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.UnitsText);
            table.Append("</tr>");
            foreach (Dashboard.FreezeFrameView.FrameRow row in rows)
            {
                table.Append("<tr>");
                HtmlTable.AppendCell(table, "td", row.Name);
                HtmlTable.AppendCell(table, "td", row.Description);
                HtmlTable.AppendCell(table, "td", row.Value);
                HtmlTable.AppendCell(table, "td", row.Units);
                table.Append("</tr>");
            }
            table.Append("</table>");
            return new string[] { table.ToString() };
        }

        /// <summary>
        /// The page of a monitor status report: the program and company that made it, the date
        /// and VIN, the readiness standard when one is given, then each section that was read,
        /// under its heading. Without a report the page holds only its title.
        /// </summary>
        public static HtmlPage Build(MonitorStatusReport report, string title, string company, ModuleInfo standard)
        {
            HtmlPage page = new HtmlPage(title);
            if (report == null)
                return page;

            HtmlTable header = new HtmlTable();
            header.AddRow(WelmeBex.Resources.General.Strings.CompanyText, company);
            header.AddRow(WelmeBex.Resources.General.Strings.DateText, report.Date.ToString(System.Globalization.CultureInfo.CurrentCulture));
            header.AddRow(WelmeBex.Resources.General.Strings.VINText, report.Vin);
            if (standard != null)
                header.AddRow(WelmeBex.Resources.General.Strings.ReadinessStandardText, standard.ToString());
            page.Add(header);

            if (report.MonitorStatus != null)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.MonitorStatusReportText));
                HtmlTable status = new HtmlTable();
                status.AddRow(WelmeBex.Resources.General.Strings.MILText, report.MonitorStatus.GetMilStatus());
                TroubleCode freezeFrameCode = report.MonitorStatus.GetFreezeFrameCode();
                status.AddRow(WelmeBex.Resources.General.Strings.FreezeFrameText, freezeFrameCode != null ? freezeFrameCode.GetCode() : string.Empty);
                page.Add(status);
            }
            if (report.TroubleCodes != null)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.TroubleCodeReportText));
                page.AddRange(TroubleCodeHtmlBuilder.Build(report.TroubleCodes));
            }
            if (report.FreezeFrame != null)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.Mode02FreezeFrameText));
                page.AddRange(CreateNodes(report.FreezeFrame));
            }
            if (report.OxygenSensors != null)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.Mode05OxygenSensorsText));
                page.AddRange(Reports.HtmlContent.GetContentFrom(report.OxygenSensors));
            }
            if (report.OnBoardMonitoring != null)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.Mode06OnBoardMonitoringText));
                page.AddRange(HtmlTables.FromResults(report.OnBoardMonitoring));
            }
            if (report.VehicleInformation != null)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.Mode09VehicleInformationText));
                HtmlTable information = new HtmlTable();
                information.AddRow(WelmeBex.Resources.General.Strings.VINText, report.VehicleInformation.Vin);
                foreach (string calibrationId in report.VehicleInformation.GetCalibrationId())
                    information.AddRow(WelmeBex.Resources.General.Strings.CalibrationIDText, calibrationId);
                foreach (string verificationNumber in report.VehicleInformation.GetVerificationNumber())
                    information.AddRow(WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText, verificationNumber);
                foreach (string ecu in report.VehicleInformation.GetEcus())
                    information.AddRow(WelmeBex.Resources.General.Strings.ModuleText, ecu);
                page.Add(information);
            }
            foreach (TroubleCodeResults module in report.Modules)
            {
                page.AddRange(Heading(WelmeBex.Resources.General.Strings.ModuleText));
                page.AddRange(TroubleCodeHtmlBuilder.Build(module));
            }
            return page;
        }

        private static IEnumerable<string> Heading(string text)
        {
            return new string[] { "<h2>" + WebUtility.HtmlEncode(text ?? string.Empty) + "</h2>" };
        }
    }
}
