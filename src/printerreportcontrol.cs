/*
 * Stacks a type field, a name field, a separator and a colour-support drop-down vertically, and
 * remembers the values last passed in so it can report edits. Callers fill it through init or the
 * setters, which store that baseline and show it in the controls. The has…Changed methods compare
 * the live control values against the baseline. A second class turns stored automatic/manual flags
 * into a display string.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

namespace printspy.console.printer {
public class PrinterReportControl:UserControl{
private ResourceManager strings = new ResourceManager("strings", Assembly.GetExecutingAssembly());
/// <summary>
/// The values match the combo item indexes, so casting between the enum and SelectedIndex converts
/// directly; Unknown gives -1, which leaves the combo with no selection.
/// </summary>
public enum ColorSupport {
	Unknown = -1,
	Automatic = 0,
	No = 1,
	Yes = 2,
}

private int m_position= 0;
private const int INPUT_LEFT = 120;
private ComboBox color_support_combo;
private TextBox type_text;
private TextBox name_text;
/// <summary>
/// Baseline values from the last set or init call, compared against the controls to detect edits.
/// </summary>
private int m_color;
private string m_name;
private string m_type;

public bool hasChanged() {
	// The non-short-circuit | evaluates all three checks.
	return(hasColorSupportChanged() | hasTypeChanged() | hasNameChanged());
}

public bool hasColorSupportChanged() {
	return m_color != color_support_combo.SelectedIndex;
}

public bool hasTypeChanged() {
	return m_type != type_text.Text;
}

public bool hasNameChanged() {
	return m_name != name_text.Text;
}

public string getName() {
	return name_text.Text;
}

public string getType() {
	return type_text.Text;
}

public ColorSupport getColorSupport() {
	return (ColorSupport) color_support_combo.SelectedIndex;
}


public void setName(string name) {
	m_name = name;
	name_text.Text = name;
}

public void setType(string type) {
	m_type = type;
	type_text.Text = type;
}

public void setColorSupport(ColorSupport color_support) {
	m_color = (int) color_support;
	color_support_combo.SelectedIndex = m_color;
}

/// <summary>
/// Each control takes the running offset, which then grows by the control's height plus a 10-pixel
/// gap, so call order sets vertical order.
/// </summary>
private void position(Control c) {
	c.Top = m_position;
	m_position += c.Height + 10;
}

private Label make_label(string name) {
	Label l = new Label();
	l.Text = strings.GetString(name);
	l.AutoSize = true;
	position(l);
	return l;
}

private Control[] make_control(string name, Control input) {
	Label label = make_label(name);
	input.Top = label.Top;
	input.Left = INPUT_LEFT;
	// The input fills the panel width minus a 10-pixel right margin, so Width must be set before
	// this runs.
	input.Width = Width - input.Left - 10;
	input.Height = label.Height;
	return new Control[]{label, input};
}

private Control[] make_text(string name, ref TextBox input) {
	input = new TextBox();
	input.MaxLength = 255;
	return make_control(name, input);
}

public void init(string type, string name, ColorSupport color_support) {
	setType(type);
	setName(name);
	m_color = (int) color_support;
	color_support_combo.SelectedIndex = m_color;
}

public PrinterReportControl() {
	Width = 300;
	Controls.AddRange(make_text("type_label", ref type_text));
	Controls.AddRange(make_text("name_label", ref name_text));
	GroupBox gb = new GroupBox();
	gb.Height = 5;
	gb.Width = Width - 10;
	position(gb);
	Controls.Add(gb);
	color_support_combo = new ComboBox();
	color_support_combo.Items.AddRange(new string[]{strings.GetString("ds_automatic") /* === 0 */, 
	strings.GetString("ds_no") /* === 1 */, 
	strings.GetString("ds_yes") /* === 2 */});
	color_support_combo.DropDownStyle = ComboBoxStyle.DropDownList;
	Controls.AddRange(make_control("color_support_label", color_support_combo));

	// The panel ends 5 pixels below the combo, the last control placed.
	Height = color_support_combo.Top + color_support_combo.Height + 5;
}

}

public class ColorSupportDisplayMaker {
	private ResourceManager strings = new ResourceManager("strings", Assembly.GetExecutingAssembly());
	public string make(object auto, object manual) {
		// Missing or database-null flags show the literal "*".
		if(auto == null || auto == Convert.DBNull ||
		   manual == null || manual == Convert.DBNull) return "*";
		// Automatic wins: auto 1 with manual 1 still gives "*". Auto 0 with manual 1 gives the
		// localized yes text, and any other manual value gives no.
		if(Convert.ToInt32(auto) == 1) return "*";
		if(Convert.ToInt32(manual) != 1) return strings.GetString("ds_no");
		return strings.GetString("ds_yes");
	}
}


}
