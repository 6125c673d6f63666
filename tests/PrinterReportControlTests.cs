/*
 * Exercises PrinterReportControl through its child controls. A helper loads one printer with init
 * and pulls out the two text boxes and the single combo box. The tests then edit those boxes
 * directly and check the getters and per-field change flags. Other tests cover the label layout,
 * setters making a new unchanged baseline, and how ColorSupportDisplayMaker turns two stored flags
 * into a display string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using printspy.console.printer;
using Xunit;
using ColorSupport = printspy.console.printer.PrinterReportControl.ColorSupport;

public class PrinterReportControlTests {
	/// <summary>
	/// The type and name boxes are taken by position, so this relies on Controls listing the type
	/// box before the name box.
	/// </summary>
	static PrinterReportControl loaded(out TextBox type, out TextBox name, out ComboBox combo) {
		PrinterReportControl c = new PrinterReportControl();
		c.init("Laser", "Office", ColorSupport.No);
		TextBox[] texts = c.Controls.OfType<TextBox>().ToArray();
		type = texts[0];
		name = texts[1];
		combo = c.Controls.OfType<ComboBox>().Single();
		return c;
	}

	[Fact]
	public void LaysOutLabelsAndItemsFromStrings() {
		PrinterReportControl c = new PrinterReportControl();
		Label[] labels = c.Controls.OfType<Label>().ToArray();
		Assert.Equal(new[]{"Type", "Name", "Color support"}, labels.Select(l => l.Text));
		Assert.True(labels[0].Top < labels[1].Top && labels[1].Top < labels[2].Top);
		ComboBox combo = c.Controls.OfType<ComboBox>().Single();
		Assert.Equal(labels[2].Top, combo.Top);
		Assert.Equal(new[]{"Automatic", "No", "Yes"}, combo.Items.Cast<string>());
	}

	[Fact]
	public void InitShowsThePrinterUnchanged() {
		TextBox type, name;
		ComboBox combo;
		PrinterReportControl c = loaded(out type, out name, out combo);
		Assert.Equal("Laser", type.Text);
		Assert.Equal("Office", name.Text);
		Assert.Equal("No", combo.SelectedItem);
		Assert.False(c.hasChanged());
	}

	[Fact]
	public void ReportsEachEdit() {
		TextBox type, name;
		ComboBox combo;
		PrinterReportControl c = loaded(out type, out name, out combo);
		name.Text = "Hall";
		Assert.Equal("Hall", c.getName());
		Assert.True(c.hasNameChanged());
		Assert.False(c.hasTypeChanged() || c.hasColorSupportChanged());
		Assert.True(c.hasChanged());
		type.Text = "Ink";
		// Index 2 is "Yes" in the item order the layout test checks, so getColorSupport should
		// return ColorSupport.Yes.
		combo.SelectedIndex = 2;
		Assert.Equal("Ink", c.getType());
		Assert.Equal(ColorSupport.Yes, c.getColorSupport());
		Assert.True(c.hasTypeChanged() && c.hasColorSupportChanged());
	}

	[Fact]
	public void SettersMakeTheNewBaseline() {
		TextBox type, name;
		ComboBox combo;
		PrinterReportControl c = loaded(out type, out name, out combo);
		c.setType("Ink");
		c.setName("Hall");
		c.setColorSupport(ColorSupport.Automatic);
		Assert.Equal(new[]{"Ink", "Hall", "Automatic"}, new[]{type.Text, name.Text, (string) combo.SelectedItem});
		Assert.False(c.hasChanged());
		// Unknown has no combo item, so the box is left with no selection (-1), yet the getter
		// still returns Unknown and the field counts as unchanged.
		c.setColorSupport(ColorSupport.Unknown);
		Assert.Equal(-1, combo.SelectedIndex);
		Assert.Equal(ColorSupport.Unknown, c.getColorSupport());
		Assert.False(c.hasColorSupportChanged());
	}

	[Fact]
	public void MakesDisplayStringFromFlags() {
		ColorSupportDisplayMaker m = new ColorSupportDisplayMaker();
		Assert.Equal("Yes", m.make(0, 1));
		Assert.Equal("No", m.make(0, 0));
	}

	[Fact]
	public void DisplayStringRules() {
		ColorSupportDisplayMaker m = new ColorSupportDisplayMaker();
		// A null or DBNull flag gives "*", and so do the flags 1, 1.
		Assert.Equal("*", m.make(null, 1));
		Assert.Equal("*", m.make(0, DBNull.Value));
		Assert.Equal("*", m.make(1, 1));
	}
}
