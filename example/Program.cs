/*
 * Example host: shows a PrinterReportControl loaded with one sample printer and, when the window
 * closes, prints the values read back from it.
 */
using System;
using System.Windows.Forms;
using printspy.console.printer;

static class Program {
	[STAThread]
	static void Main() {
		PrinterReportControl report = new PrinterReportControl();
		report.init("Laser", "Office printer", PrinterReportControl.ColorSupport.No);
		Form form = new Form();
		form.Text = "Printer";
		form.ClientSize = new System.Drawing.Size(report.Width, report.Height);
		form.Controls.Add(report);
		Application.Run(form);
		Console.WriteLine("type: " + report.getType());
		Console.WriteLine("name: " + report.getName());
		Console.WriteLine("color support: " + report.getColorSupport());
		Console.WriteLine("changed: " + report.hasChanged());
		Console.WriteLine("stored flags 0, 1: " + new ColorSupportDisplayMaker().make(0, 1));
	}
}
