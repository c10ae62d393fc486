/*
 * These tests drive the main form through its own event handlers, called by reflection on a live
 * form, and check the labels, lists and fitting those handlers change. Each test starts the form
 * through its load handler and usually assigns a ship. It then drops modules onto slot labels and
 * reads back the displayed figures. The fitting is read from the form's private field, so
 * displayed text can be compared with model state. Real Windows Forms controls are created, which
 * is why a display is needed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EveShipFitter;
using ShipFitterModels;
using Xunit;

/// <summary>The jobs whose logic stands in MainForm, driven through its own handlers (needs a display: xvfb-run).</summary>
public class MainFormTests
{
	private static MainForm Start()
	{
		MainForm form = new MainForm();
		// The load handler is called directly with the form as sender, because the form is never
		// shown and so Load is not raised.
		Helpers.Call(form, "MainForm_Load", form, EventArgs.Empty);
		return form;
	}

	private static MainForm StartWithShip(string shipName, Character character)
	{
		MainForm form = Start();
		// The character goes in before the ship. The ship is chosen by selecting its name in the
		// list, because DoAssignShip takes no argument and reads that selection.
		Fitting(form).AssignCharacter(character);
		Helpers.Get<ListBox>(form, "listShips").SelectedItem = shipName;
		Helpers.Call(form, "DoAssignShip");
		return form;
	}

	private static ShipFitting Fitting(MainForm form)
	{
		return Helpers.Get<ShipFitting>(form, "sf");
	}

	private static string Text(MainForm form, string control)
	{
		return Helpers.Get<Control>(form, control).Text;
	}

	private static void Drop(MainForm form, string slot, string moduleName)
	{
		// A Module wrapped in a DataObject stands for a drag from the module list. The slot is
		// given only by the label passed as sender.
		DragEventArgs args = new DragEventArgs(new DataObject(new Module(moduleName)), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
		Helpers.Call(form, "slot_DragDrop", Helpers.Get<Label>(form, slot), args);
	}

	private static void ShowTab(MainForm form, string tabPage)
	{
		Helpers.Get<TabControl>(form, "tabControlFittingDetails").SelectedTab = Helpers.Get<TabPage>(form, tabPage);
	}

	private static string[] Items(IList items)
	{
		// Item lists become strings so Assert.Equal compares whole ordered sequences.
		string[] result = new string[items.Count];
		for(int i = 0; i < items.Count; i++)
			result[i] = items[i].ToString();
		return result;
	}

	[Fact]
	public void StartFillsShipListAndShipEquipmentGroups()
	{
		MainForm form = Start();
		// Ship names appear sorted, and the first group box lists the top-level market groups.
		// Before any ship is assigned, slot labels are disabled and black.
		Assert.Equal(new string[] { "Apocalypse", "Merlin", "Punisher", "Rifter", "Rupture" }, Items(Helpers.Get<ListBox>(form, "listShips").Items));
		Assert.Equal(new string[] { "Armor", "Engineering Equipment", "Propulsion", "Shield", "Turrets & Bays" }, Items(Helpers.Get<ComboBox>(form, "comboGroup1").Items));
		Label high1 = Helpers.Get<Label>(form, "lblHigh1");
		Assert.False(high1.Enabled);
		Assert.Equal(Color.Black, high1.BackColor);
	}

	[Fact]
	public void AssignShipOpensItsSlotsAndShowsItsBaseFigures()
	{
		MainForm form = StartWithShip("Punisher", null);
		Assert.Equal("Punisher", Text(form, "lblShipName"));
		// The Punisher has 4 high, 2 medium and 4 low slots. Labels up to those counts are enabled
		// and white, the next one stays off, and the fitting holds that many entries per rack.
		Assert.True(Helpers.Get<Label>(form, "lblHigh4").Enabled);
		Assert.False(Helpers.Get<Label>(form, "lblHigh5").Enabled);
		Assert.True(Helpers.Get<Label>(form, "lblMed2").Enabled);
		Assert.False(Helpers.Get<Label>(form, "lblMed3").Enabled);
		Assert.True(Helpers.Get<Label>(form, "lblLow4").Enabled);
		Assert.Equal(Color.White, Helpers.Get<Label>(form, "lblLow4").BackColor);
		Assert.False(Helpers.Get<Label>(form, "lblLow5").Enabled);
		Assert.Equal(new int[] { 4, 2, 4 }, new int[] { Fitting(form).GetSlotFittings("high").Count, Fitting(form).GetSlotFittings("med").Count, Fitting(form).GetSlotFittings("low").Count });
		// Power and CPU read used over modified output, then a bracketed figure. The capacitor
		// line pairs capacity with a time in seconds.
		Assert.Equal("0 / 52  ( 52 )", Text(form, "lblPowVal"));
		Assert.Equal("0 / 110  ( 110 )", Text(form, "lblCpuVal"));
		Assert.Equal("313", Text(form, "lblShieldVal"));
		Assert.Equal("625", Text(form, "lblArmourVal"));
		Assert.Equal("312 ( 195s )", Text(form, "lblCapVal"));
	}

	[Fact]
	public void MarketGroupBoxesReachModulesAtEachLevel()
	{
		MainForm form = Start();
		ComboBox group1 = Helpers.Get<ComboBox>(form, "comboGroup1");
		ComboBox group2 = Helpers.Get<ComboBox>(form, "comboGroup2");
		ComboBox group3 = Helpers.Get<ComboBox>(form, "comboGroup3");
		ListBox modules = Helpers.Get<ListBox>(form, "listModules");

		// Propulsion has no subgroups, so the second box stays disabled and its modules show at
		// once.
		group1.SelectedItem = "Propulsion";
		Assert.False(group2.Enabled);
		Assert.Equal(new string[] { "1MN Afterburner I" }, Items(modules.Items));

		group1.SelectedItem = "Turrets & Bays";
		// A group with subgroups fills the next box and selects down through the first entry of
		// each level until modules are reached, here Pulse Lasers.
		Assert.Equal(new string[] { "Energy Turrets", "Missile Launchers", "Projectile Turrets" }, Items(group2.Items));
		Assert.Equal("Pulse Lasers", group3.Text);
		Assert.Equal(new string[] { "Dual Light Pulse Laser I", "Gatling Pulse Laser I", "Mega Pulse Laser I" }, Items(modules.Items));

		group2.SelectedItem = "Missile Launchers";
		// Missile Launchers holds modules directly, so the third box is disabled.
		Assert.False(group3.Enabled);
		Assert.Equal(new string[] { "Rocket Launcher I" }, Items(modules.Items));

		group2.SelectedItem = "Projectile Turrets";
		// Projectile Turrets goes one level deeper, and the fourth box reaches Small Autocannons.
		Assert.Equal("Small Autocannons", Text(form, "comboGroup4"));
		Assert.Equal(new string[] { "125mm Gatling AutoCannon I", "150mm Light AutoCannon I" }, Items(modules.Items));
	}

	[Fact]
	public void SearchFillsModuleListAndIgnoresAnEmptyField()
	{
		MainForm form = Start();
		ListBox modules = Helpers.Get<ListBox>(form, "listModules");
		// Search ignores case, so lower-case text finds the AutoCannon names.
		Helpers.Get<TextBox>(form, "txtModSearch").Text = "autocannon";
		Helpers.Call(form, "btnModSearch_Click", form, EventArgs.Empty);
		Assert.Equal(new string[] { "125mm Gatling AutoCannon I", "150mm Light AutoCannon I" }, Items(modules.Items));

		Helpers.Get<TextBox>(form, "txtModSearch").Text = "";
		Helpers.Call(form, "btnModSearch_Click", form, EventArgs.Empty);
		// An empty search field leaves the previous two results in place instead of clearing the
		// list.
		Assert.Equal(2, modules.Items.Count);
	}

	[Fact]
	public void ModuleInfoShowsFiguresWithTheCharactersSkills()
	{
		string file = Helpers.WritePilotSheet("info.xml", "Info Pilot", "Advanced Weapon Upgrades", 11207, 5, "Weapon Upgrades", 3318, 4, "Controlled Bursts", 3316, 2, "Afterburner", 3450, 3);
		MainForm form = Start();
		// The character is assigned before searching, so the info panel shows skill-adjusted
		// figures.
		Fitting(form).AssignCharacter(new Character(file));
		ListBox modules = Helpers.Get<ListBox>(form, "listModules");
		// A single letter matches both modules needed below, so each can be selected from the
		// results.
		Helpers.Get<TextBox>(form, "txtModSearch").Text = "i";
		Helpers.Call(form, "btnModSearch_Click", form, EventArgs.Empty);

		modules.SelectedItem = "Gatling Pulse Laser I";
		Assert.Equal("Gatling Pulse Laser I", Text(form, "lblModName"));
		Assert.Equal("0.9", Text(form, "lblModPowVal"));	// 1 * (1 - 2% * 5)
		Assert.Equal("2.4", Text(form, "lblModCpuVal"));	// 3 * (1 - 5% * 4)
		Assert.Equal("1.26", Text(form, "lblActCost"));		// 1.4 * (1 - 5% * 2)
		Assert.Equal("High", Text(form, "lblModSlotSize"));

		modules.SelectedItem = "1MN Afterburner I";
		Assert.Equal("13s", Text(form, "lblDuration"));		// 10s * (1 + 10% * 3)
		Assert.Equal("10", Text(form, "lblActCost"));
	}

	[Fact]
	public void DropReplacesTheModuleInTheSlotAndDoubleClickRemovesIt()
	{
		MainForm form = StartWithShip("Punisher", null);
		ShowTab(form, "tabPageShield");
		Drop(form, "lblMed1", "EM Ward Amplifier I");
		// With no pilot skills, the ward amplifier shows 25% EM on the shield tab.
		Assert.Equal("EM Ward Amplifier I", Text(form, "lblMed1"));
		Assert.Equal("25%", Text(form, "lblShieldDetailEM"));

		// Dropping onto a filled slot replaces the module. EM falls back to 0%, and shield rises
		// from 313 to 563 with the extender's 250 added.
		Drop(form, "lblMed1", "Small Shield Extender I");
		Assert.Equal("Small Shield Extender I", Text(form, "lblMed1"));
		Assert.Equal("Small Shield Extender I", Fitting(form).GetModuleInSlot("med", 1).Name);
		Assert.Equal("0%", Text(form, "lblShieldDetailEM"));
		Assert.Equal("563", Text(form, "lblShieldVal"));

		// Double-click clears the slot, and every figure returns to the bare ship's: shield 313,
		// power 0 of 52.
		Helpers.Call(form, "slot_DoubleClick", Helpers.Get<Label>(form, "lblMed1"), EventArgs.Empty);
		Assert.Equal("", Text(form, "lblMed1"));
		Assert.Null(Fitting(form).GetModuleInSlot("med", 1));
		Assert.Equal("313", Text(form, "lblShieldVal"));
		Assert.Equal("0 / 52  ( 52 )", Text(form, "lblPowVal"));
	}

	[Fact]
	public void CapacitorTabShowsSustainableAndUsedCapAndCapOut()
	{
		MainForm form = StartWithShip("Punisher", null);
		ShowTab(form, "tabPageCapacitor");
		Drop(form, "lblHigh1", "Dual Light Pulse Laser I");
		Drop(form, "lblMed1", "1MN Afterburner I");
		Drop(form, "lblMed2", "Photon Scattering Field I");
		Drop(form, "lblLow1", "Energized Adaptive Nano Membrane I");
		ListBox active = Helpers.Get<ListBox>(form, "listCapActiveModules");
		// The membrane is left out of the active list, which keeps placement order: high rack,
		// then medium.
		Assert.Equal(new string[] { "Dual Light Pulse Laser I", "1MN Afterburner I", "Photon Scattering Field I" }, Items(active.Items));
		Assert.Equal("3.84", Text(form, "lblCapDetailSustainable"));	// 312 / 195 * 2.4

		active.SetSelected(0, true);
		Assert.Equal("0.96", Text(form, "lblCapDetailUsed"));			// 2.4 / 2.5s
		// The laser uses 0.96 per second against a sustainable 3.84, so the capacitor never runs
		// out.
		Assert.Equal("Never", Text(form, "lblCapDetailCapOut"));

		active.SetSelected(1, true);
		active.SetSelected(2, true);
		// All three together use 4.96 per second, which is 1.12 more than the sustainable 3.84.
		Assert.Equal(4.96, double.Parse(Text(form, "lblCapDetailUsed"), System.Globalization.CultureInfo.InvariantCulture), 6);	// 0.96 + 10 / 10s + 30 / 10s
		// Cap-out time is 78 divided by that 1.12 surplus, about 69.6 seconds.
		Assert.Equal(78 / 1.12, double.Parse(Text(form, "lblCapDetailCapOut").TrimEnd('s'), System.Globalization.CultureInfo.InvariantCulture), 6);
	}

	[Fact]
	public void ShieldTabAddsPassiveAndSelectedActiveResistances()
	{
		string file = Helpers.WritePilotSheet("shield.xml", "Shield Pilot", "EM Shield Compensation", 12365, 4);
		MainForm form = StartWithShip("Punisher", new Character(file));
		ShowTab(form, "tabPageShield");
		Drop(form, "lblMed1", "EM Ward Amplifier I");
		Drop(form, "lblMed2", "Photon Scattering Field I");
		Assert.Equal("1.252", Text(form, "lblShieldDetailShieldPerSecond"));	// 313 / 625 * 2.5
		Assert.Equal("40%", Text(form, "lblShieldDetailEM"));	// passive 0.75 * (1 - 5% * 4)
		Assert.Equal("50%", Text(form, "lblShieldDetailExp"));

		// Selecting the active module multiplies what the passive one leaves. EM at 60% remaining
		// times 0.5 leaves 30%, shown as 70%.
		Helpers.Get<ListBox>(form, "listShieldActiveModules").SetSelected(0, true);
		Assert.Equal("70%", Text(form, "lblShieldDetailEM"));	// the active one keeps 0.5: the skill is for passive modules
		Assert.Equal("50%", Text(form, "lblShieldDetailExp"));
		Assert.Equal("40%", Text(form, "lblShieldDetailKin"));
		Assert.Equal("20%", Text(form, "lblShieldDetailTherm"));
	}

	[Fact]
	public void ArmourTabAddsPassiveAndSelectedActiveResistances()
	{
		MainForm form = StartWithShip("Punisher", null);
		ShowTab(form, "tabPageArmour");
		Drop(form, "lblLow1", "Energized Adaptive Nano Membrane I");
		Drop(form, "lblLow2", "Armor EM Hardener I");
		Assert.Equal("66%", Text(form, "lblArmourDetailEM"));
		Assert.Equal("23.5%", Text(form, "lblArmourDetailExp"));
		Assert.Equal("36.25%", Text(form, "lblArmourDetailKin"));
		Assert.Equal("44.75%", Text(form, "lblArmourDetailTherm"));

		// Selecting the hardener halves the EM damage still taken: 34% remaining becomes 17%,
		// shown as 83%. Explosive is untouched.
		Helpers.Get<ListBox>(form, "listArmourActiveModules").SetSelected(0, true);
		Assert.Equal("83%", Text(form, "lblArmourDetailEM"));
		Assert.Equal("23.5%", Text(form, "lblArmourDetailExp"));
	}

	[Fact]
	public void ExportWritesShipStatisticsAndEachRack()
	{
		MainForm form = StartWithShip("Punisher", null);
		Drop(form, "lblHigh1", "Dual Light Pulse Laser I");
		Drop(form, "lblMed2", "Small Shield Extender I");
		Drop(form, "lblLow1", "Armor EM Hardener I");
		Directory.CreateDirectory("exports");
		Helpers.Call(form, "ExportToFile", "exports/punisher.txt");
		string[] lines = File.ReadAllLines("exports/punisher.txt");
		// Each rack lists one line per slot, blank where a slot is empty, and ends with a blank
		// line. Statistics give used over modified power and CPU, and whole-number shield, armour
		// and capacitor.
		Assert.Equal(new string[] {
			"EVE Ship Fitter Beta 4", "", "Ship Name: Punisher", "",
			"[Statistics]", "Power: 9 / 52", "CPU: 50 / 110", "Shield: 563", "Armor: 625", "Capacitor: 312", "",
			"[High Power Slots]", "Dual Light Pulse Laser I", "", "", "", "",
			"[Medium Power Slots]", "", "Small Shield Extender I", "",
			"[Low Power Slots]", "Armor EM Hardener I", "", "", "", "" }, lines);
	}

	[Fact]
	public void BlankFittingStartsANewFittingAndClearsTheDisplay()
	{
		MainForm form = StartWithShip("Rifter", null);
		Drop(form, "lblHigh1", "125mm Gatling AutoCannon I");
		// Blank fitting drops the ship, empties the overview and slot labels, and disables the
		// slots again.
		Helpers.Call(form, "menuItemBlankFitting_Click", form, EventArgs.Empty);
		Assert.Null(Fitting(form).GetShip());
		Assert.Equal("", Text(form, "lblShipName"));
		Assert.Equal("", Text(form, "lblPowVal"));
		Assert.Equal("", Text(form, "lblHigh1"));
		Assert.False(Helpers.Get<Label>(form, "lblHigh1").Enabled);
	}

	[Fact]
	public void EnforceFittingRestraintsMenuTogglesTheFittingsCheck()
	{
		MainForm form = Start();
		MenuItem item = Helpers.Get<MenuItem>(form, "menuEnforceFittingRestraints");
		// The handler gets the menu item as sender. The first click unchecks it, since enforcement
		// starts on, and sets the fitting's flag to match.
		Helpers.Call(form, "menuEnforceFittingConstraints_Click", item, EventArgs.Empty);
		Assert.False(item.Checked);
		Assert.False(Fitting(form).EnforceFittingRestraints);

		Helpers.Get<ListBox>(form, "listShips").SelectedItem = "Rifter";
		// Assigning a new ship keeps the switched-off setting rather than restoring the default.
		Helpers.Call(form, "DoAssignShip");
		Assert.False(Fitting(form).EnforceFittingRestraints);

		Helpers.Call(form, "menuEnforceFittingConstraints_Click", item, EventArgs.Empty);
		Assert.True(item.Checked);
		Assert.True(Fitting(form).EnforceFittingRestraints);
	}
}
