/*
 * These tests exercise the model library directly: ship and module lookups, market groups,
 * skill-adjusted figures, slot placement rules, saving and loading fittings, and single effects.
 * Each fitting is built with a counting front end, the character assigned before the ship, and
 * modules added by rack name and 1-based slot position. Refusals come as ApplicationException, and
 * their message text is compared word for word. Expected figures are written as products of base
 * values and per-level bonuses, so each factor can be traced.
 */
using System;
using System.Collections;
using System.IO;
using ShipFitterModels;
using Xunit;

/// <summary>The jobs whose logic stands in the model library, and the rules they rest on.</summary>
public class ModelTests
{
	private static ShipFitting FittingWith(string shipName, Character character)
	{
		// The character goes in first, then the ship. A null character gives the unskilled
		// figures.
		ShipFitting sf = new ShipFitting(new CountingFrontEnd());
		sf.AssignCharacter(character);
		sf.AssignShip(ShipManager.LoadShipByName(shipName));
		return sf;
	}

	private static string Refusal(ShipFitting sf, string moduleName, string slotSize, int position)
	{
		// Only the refusal message is returned, so each placement check is identified by its text.
		ApplicationException e = Assert.Throws<ApplicationException>(delegate { sf.AddModule(new Module(moduleName), slotSize, position); });
		return e.Message;
	}

	[Fact]
	public void ShipNamesFilterByRaceClassOrBoth()
	{
		Assert.Equal(5, ShipManager.GetShipNames().Count);
		// All acts as a wildcard on either filter. Filtered names are not alphabetical (Rifter,
		// Punisher, Merlin), while the form's full list is.
		Assert.Equal(new object[] { "Rifter", "Rupture" }, ShipManager.GetShipNames("Minmatar", "All").ToArray());
		Assert.Equal(new object[] { "Rifter", "Punisher", "Merlin" }, ShipManager.GetShipNames("All", "Frigate").ToArray());
		Assert.Equal(new object[] { "Punisher" }, ShipManager.GetShipNames("Amarr", "Frigate").ToArray());
		// A filter that matches no ship gives an empty list, not an exception.
		Assert.Empty(ShipManager.GetShipNames("Caldari", "Battleship"));
	}

	[Fact]
	public void LoadShipByNameReadsTheShipAndRefusesAnUnknownName()
	{
		Ship rifter = ShipManager.LoadShipByName("Rifter");
		Assert.Equal(587, rifter.id);
		Assert.Equal("Minmatar", rifter.race);
		// Slot counts come first (high, medium, low), then turret and launcher hardpoints.
		Assert.Equal(new int[] { 4, 3, 3, 3, 2 }, new int[] { rifter.hphigh, rifter.hpmed, rifter.hplow, rifter.maxturrets, rifter.maxlaunchers });
		Assert.Equal(37, rifter.power);
		Assert.StartsWith("The Rifter", rifter.description);
		// An unknown ship name throws, with the name in the message.
		Assert.Equal("No ship with name Nostromo", Assert.Throws<ApplicationException>(delegate { ShipManager.LoadShipByName("Nostromo"); }).Message);
	}

	[Fact]
	public void CharacterFromPilotSheetChangesFiguresByBonusTimesLevel()
	{
		string file = Helpers.WritePilotSheet("kestrel.xml", "Kestrel Vane", "Engineering", 3413, 4, "Electronics", 3426, 3, "Weapon Upgrades", 3318, 2, "Controlled Bursts", 3316, 3, "Amarr Frigate", 3331, 3);
		ShipFitting sf = FittingWith("Punisher", null);
		sf.AddModule(new Module("Gatling Pulse Laser I"), "high", 1);
		sf.AddModule(new Module("Gatling Pulse Laser I"), "high", 2);
		Character pilot = new Character(file);
		// The character is assigned after the modules are in place, and their figures still
		// change.
		sf.AssignCharacter(pilot);

		Assert.Equal("Kestrel Vane", sf.GetCharacter().Name);
		Assert.Equal(5, pilot.GetSkills().Count);
		Assert.Equal(4, ((Skill)pilot.GetSkills()[0]).Level);
		// Each skill scales its figure by bonus times level. Engineering 4 at 5% gives 1.20 and
		// Electronics 3 gives 1.15. Weapon Upgrades 2 at 5% takes 10% off CPU use.
		Assert.Equal(52 * 1.20, sf.ModifiedPower, 6);
		Assert.Equal(110 * 1.15, sf.ModifiedCPU, 6);
		Assert.Equal(3 * 0.90, sf.GetModuleInSlot("high", 2).CpuUsage, 6);
		Assert.Equal(1.4 * 0.85 * 0.70, sf.GetModuleInSlot("high", 1).CapPerActivation, 6);	// Controlled Bursts, then the Punisher's bonus

		// the next ship keeps the character (MainForm.DoAssignShip): its figures are the same
		ShipFitting next = FittingWith("Punisher", sf.GetCharacter());
		next.AddModule(new Module("Gatling Pulse Laser I"), "high", 1);
		Assert.Equal(1.4 * 0.85 * 0.70, next.GetModuleInSlot("high", 1).CapPerActivation, 6);
		Assert.Equal(52 * 1.20, next.ModifiedPower, 6);

		// CharacterManager closes the file even when it cannot read it
		Assert.Throws<InvalidOperationException>(delegate { new CharacterManager().LoadCharacterFromFile("characters/" + file); });
		// Opening with FileShare.None fails while any handle is still open, so reaching Close
		// shows the loader let the file go.
		new FileStream("characters/" + file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

		File.WriteAllText("characters/empty.xml", "<charactersheet><characters /></charactersheet>");
		// A sheet with no character element is refused. Character takes a file name relative to
		// the characters directory.
		Assert.Equal("Unable to find a character in character file.", Assert.Throws<ApplicationException>(delegate { new Character("empty.xml"); }).Message);
	}

	[Fact]
	public void MarketGroupsAndModulesAtEachLevel()
	{
		Assert.Equal(new object[] { "Energy Turrets", "Missile Launchers", "Projectile Turrets" }, ModuleManager.GetMarketGroups("Turrets & Bays").ToArray());
		// Propulsion has no subgroups, so its group list is empty and its modules come from the
		// one-argument lookup.
		Assert.Empty(ModuleManager.GetMarketGroups("Propulsion"));
		Assert.Equal(new object[] { "1MN Afterburner I" }, ModuleManager.GetModulesForGroup("Propulsion").ToArray());
		// The two-argument lookup names a subgroup and then its parent group.
		Assert.Equal(new object[] { "Rocket Launcher I" }, ModuleManager.GetModulesForGroup("Missile Launchers", "Turrets & Bays").ToArray());
		Assert.Equal(3, ModuleManager.GetModulesForGroup("Pulse Lasers", "Energy Turrets").Count);
		Assert.Equal(new object[] { "125mm Gatling AutoCannon I", "150mm Light AutoCannon I" }, ModuleManager.GetModulesForGroup("Small Autocannons", "Autocannons").ToArray());
		// An unknown group throws, with the name in the message.
		Assert.Equal("No group with name Hangar", Assert.Throws<ApplicationException>(delegate { ModuleManager.GetModulesForGroup("Hangar"); }).Message);
		// Module groups form a separate list from market groups.
		Assert.False(ModuleManager.GetModuleGroups().Contains("Frequency Crystal"));
		Assert.True(ModuleManager.GetModuleGroups().Contains("Shield Hardener"));
	}

	[Fact]
	public void SearchIsCaseInsensitiveAndSorted()
	{
		// Mixed case still matches, and results come back sorted.
		Assert.Equal(new object[] { "Dual Light Pulse Laser I", "Gatling Pulse Laser I", "Mega Pulse Laser I" }, ModuleManager.SearchForModuleNames("PULSE laser").ToArray());
		Assert.Empty(ModuleManager.SearchForModuleNames("Cloak"));
		// Constructing a Module with an unknown name throws; the message begins with a space.
		Assert.Equal(" No module exists with name Cloak", Assert.Throws<ApplicationException>(delegate { new Module("Cloak"); }).Message);
	}

	[Fact]
	public void CapPerSecondUsesDurationThenRateOfFire()
	{
		// The afterburner spends 10 cap over a 10 s duration, which gives 1 per second.
		Assert.Equal(10 / 10.0, new Module("1MN Afterburner I").CapPerSecond, 6);
		// The laser's cap need is divided by its 2.5 s rate of fire.
		Assert.Equal(2.4 / 2.5, new Module("Dual Light Pulse Laser I").CapPerSecond, 6);
		Assert.Equal(0, new Module("125mm Gatling AutoCannon I").CapPerSecond);
		Assert.Equal(0, new Module("EM Ward Amplifier I").CapPerSecond);
	}

	[Fact]
	public void AddModulePlacesItInTheSlotOrRefusesWithTheCodesMessages()
	{
		ShipFitting sf = FittingWith("Punisher", null);
		// Slot size is matched regardless of case, and positions are 1-based: position 3 fills the
		// third entry.
		sf.AddModule(new Module("Gatling Pulse Laser I"), "High", 3);
		Assert.Equal(new object[] { "", "", "Gatling Pulse Laser I", "" }, sf.GetSlotFittings("high").ToArray());
		// A medium module is refused from a low slot.
		Assert.Equal("Module will not fit in this slot.", Refusal(sf, "Small Shield Extender I", "low", 1));

		sf.AddModule(new Module("Gatling Pulse Laser I"), "high", 1);
		sf.AddModule(new Module("Gatling Pulse Laser I"), "high", 2);
		// With three lasers fitted, a fourth turret is refused.
		Assert.Equal("No turrent hardpoints are available to place the module.", Refusal(sf, "Gatling Pulse Laser I", "high", 4));
		// The rocket launcher is refused for lack of launcher hardpoints.
		Assert.Equal("No launcher hardpoints are available to place the module.", Refusal(sf, "Rocket Launcher I", "high", 4));
		// The Mega Pulse Laser is also a turret, yet the power message is the one given.
		Assert.Equal("Adding this module requires more power than is available.", Refusal(sf, "Mega Pulse Laser I", "high", 4));

		sf.AddModule(new Module("Armor EM Hardener I"), "low", 1);
		sf.AddModule(new Module("Armor EM Hardener I"), "low", 2);
		sf.AddModule(new Module("Armor EM Hardener I"), "low", 3);
		Assert.Equal("Adding this module requires more CPU than is available.", Refusal(sf, "Armor EM Hardener I", "low", 4));
		// A refused module leaves the slot empty and adds nothing. CPU 99 is three lasers at 3
		// plus three hardeners at 30.
		Assert.Equal("", sf.GetSlotFittings("low")[3]);
		Assert.Equal(99, sf.UsedCPU);
		Assert.Equal(6, sf.UsedPower);
		Assert.Equal("Adding this module requires more CPU than is available.", Refusal(sf, "Reactor Control Unit I", "low", 4));
		Assert.Equal(52, sf.ModifiedPower);	// the refused module's bonus is not kept

		// a module in place of another: the one it replaces does not count against it, and stays if it is refused
		sf.AddModule(new Module("Dual Light Pulse Laser I"), "high", 1);
		// Replacing a hardener with the reactor unit takes 30 CPU off, puts 20 on, and applies its
		// 10% power bonus.
		sf.AddModule(new Module("Reactor Control Unit I"), "low", 3);
		Assert.Equal(101 - 30 + 20, sf.UsedCPU);
		Assert.Equal(52 * 1.1, sf.ModifiedPower, 6);
		// The bigger laser still fails against 57.2 power, and the Dual Light Pulse Laser it would
		// replace stays in its slot.
		Assert.Equal("Adding this module requires more power than is available.", Refusal(sf, "Mega Pulse Laser I", "high", 1));
		Assert.Equal("Dual Light Pulse Laser I", sf.GetSlotFittings("high")[0]);
		Assert.Equal(52 * 1.1, sf.ModifiedPower, 6);

		sf.EnforceFittingRestraints = false;
		// With restraints off, the CPU check is skipped: 91 + 30 = 121 CPU, above the ship's 110.
		sf.AddModule(new Module("Armor EM Hardener I"), "low", 4);
		Assert.Equal(121, sf.UsedCPU);
	}

	[Fact]
	public void RemoveModuleEmptiesTheSlotAndRestoresTheOverview()
	{
		CountingFrontEnd frontEnd = new CountingFrontEnd();
		ShipFitting sf = new ShipFitting(frontEnd);
		sf.AssignShip(ShipManager.LoadShipByName("Rifter"));
		sf.AddModule(new Module("Reactor Control Unit I"), "low", 1);
		sf.AddModule(new Module("Small Shield Extender I"), "med", 2);
		Assert.Equal(37 * 1.1, sf.ModifiedPower, 6);
		// Removing the reactor unit takes its 10% power bonus away again, back to 37; the
		// extender's shield goes too.
		sf.RemoveModule("low", 1);
		sf.RemoveModule("med", 2);
		Assert.Null(sf.GetModuleInSlot("low", 1));
		Assert.Equal(37, sf.ModifiedPower);
		Assert.Equal(391, sf.ModifiedShield);
		Assert.Equal(0, sf.UsedPower);
		// There is one update per call: the ship assignment, two adds and two removes make 5.
		Assert.Equal(5, frontEnd.Updates);
	}

	[Fact]
	public void OverviewAppliesModulesAndSkills()
	{
		string file = Helpers.WritePilotSheet("overview.xml", "Overview Pilot", "Engineering", 3413, 4, "Electronics", 3426, 3, "Shield Management", 3419, 5,
			"Shield Operation", 3416, 1, "Hull Upgrades", 3394, 2, "Energy Management", 3418, 2, "Energy Systems Operation", 3417, 4);
		ShipFitting sf = FittingWith("Rupture", new Character(file));
		sf.AddModule(new Module("Micro Auxiliary Power Core I"), "low", 1);
		sf.AddModule(new Module("Reactor Control Unit I"), "low", 2);
		sf.AddModule(new Module("Co-Processor I"), "low", 3);
		sf.AddModule(new Module("200mm Reinforced Steel Plates I"), "low", 4);
		sf.AddModule(new Module("Small Shield Extender I"), "med", 1);
		sf.AddModule(new Module("Small Capacitor Battery I"), "med", 2);
		// Additive bonuses come before multipliers. The auxiliary core's +10 is added to 650, then
		// Engineering 4 (1.20) and the reactor unit (1.1) scale the sum.
		Assert.Equal((650 + 10) * 1.20 * 1.1, sf.ModifiedPower, 6);
		Assert.Equal(280 * 1.15 * 1.1, sf.ModifiedCPU, 6);
		// Shield Management 5 adds 25% to the hull shield plus the extender's 250. Shield
		// Operation 1 cuts recharge time by 5%.
		Assert.Equal((1563 + 250) * 1.25, sf.ModifiedShield, 6);
		Assert.Equal(1250 * 0.95, sf.ModifiedShieldRecharge, 6);
		// The plates add 200 armour before Hull Upgrades 2 adds 10%. The battery adds 60 capacitor
		// before Energy Management 2 adds 10%.
		Assert.Equal((1719 + 200) * 1.10, sf.ModifiedArmour, 6);
		Assert.Equal((1250 + 60) * 1.10, sf.ModifiedCapacitor, 6);
		// Energy Systems Operation 4 cuts capacitor recharge time by 20%.
		Assert.Equal(468 * 0.80, sf.ModifiedCapacitorRecharge, 6);
		Assert.Equal(31, sf.UsedPower);
		Assert.Equal(85, sf.UsedCPU);
		// A ship-type skill raises the ship's own figure: Caldari Frigate 3 gives the Merlin 15%
		// more shield.
		Assert.Equal(550 * 1.15, FittingWith("Merlin", new Character(Helpers.WritePilotSheet("merlin.xml", "Merlin Pilot", "Caldari Frigate", 3330, 3))).ModifiedShield, 6);
	}

	[Fact]
	public void SavedFittingLoadsBackWithOrWithoutCharacter()
	{
		string file = Helpers.WritePilotSheet("saved.xml", "Saved Pilot", "Engineering", 3413, 5, "Controlled Bursts", 3316, 4, "Amarr Frigate", 3331, 2);
		// The round trip runs once without a pilot and once with one.
		foreach(Character pilot in new Character[] { null, new Character(file) })
		{
			ShipFitting sf = FittingWith("Punisher", pilot);
			sf.AddModule(new Module("Dual Light Pulse Laser I"), "high", 1);
			sf.AddModule(new Module("Gatling Pulse Laser I"), "high", 2);
			sf.AddModule(new Module("Small Shield Extender I"), "med", 1);
			sf.AddModule(new Module("Energized Adaptive Nano Membrane I"), "low", 1);
			sf.AddModule(new Module("200mm Reinforced Steel Plates I"), "low", 2);
			Directory.CreateDirectory("fittings");
			// GetAsXml output is written to disk and read back through the file-path constructor.
			File.WriteAllText("fittings/saved.xml", sf.GetAsXml());

			ShipFitting loaded = new ShipFitting("fittings/saved.xml", new CountingFrontEnd());
			Assert.Equal("Punisher", loaded.GetShip().name);
			foreach(string rack in new string[] { "high", "med", "low" })
				Assert.Equal(sf.GetSlotFittings(rack).ToArray(), loaded.GetSlotFittings(rack).ToArray());
			Assert.Equal(pilot == null ? null : "Saved Pilot", loaded.GetCharacter() == null ? null : loaded.GetCharacter().Name);
			// The figures must match, including the skill-adjusted cap per activation, so the
			// saved character is applied again on load.
			Assert.Equal(new double[] { sf.ModifiedPower, sf.UsedPower, sf.ModifiedCPU, sf.UsedCPU, sf.ModifiedShield, sf.ModifiedArmour, sf.ModifiedCapacitor, sf.GetModuleInSlot("high", 1).CapPerActivation },
				new double[] { loaded.ModifiedPower, loaded.UsedPower, loaded.ModifiedCPU, loaded.UsedCPU, loaded.ModifiedShield, loaded.ModifiedArmour, loaded.ModifiedCapacitor, loaded.GetModuleInSlot("high", 1).CapPerActivation });
			Assert.True(loaded.EnforceFittingRestraints);
		}

		// A file holding only a ship name is refused.
		File.WriteAllText("fittings/broken.xml", "<ShipFitting><ShipName>Punisher</ShipName></ShipFitting>");
		Assert.Equal("Ship fitting file not valid", Assert.Throws<ApplicationException>(delegate { new ShipFitting("fittings/broken.xml", new CountingFrontEnd()); }).Message);
	}

	[Fact]
	public void EffectRulesAndRestrictions()
	{
		// powerOutputMultiplier multiplies: 10 × 1.1 = 11.
		Assert.Equal(11, new Effect("powerOutputMultiplier", "145", "ship", "", "", 1, 1.1).ApplyEffect(10), 6);
		// powerIncrease adds its value: 10 + 10 = 20.
		Assert.Equal(20, new Effect("powerIncrease", "549", "ship", "", "", 1, 10).ApplyEffect(10));
		// A skill bonus is a percentage times level: 10 × (1 + 5% × 4) = 12.
		Assert.Equal(12, new Effect("cpuOutputSkillBonus", "424", "ship", "", "", 4, 5).ApplyEffect(10), 6);
		// armorHpBonus adds 200 once, even at level 3.
		Assert.Equal(210, new Effect("armorHpBonus", "1159", "ship", "", "", 3, 200).ApplyEffect(10));
		// This duration effect leaves the value 10 unchanged.
		Assert.Equal(10, new Effect("duration", "73", "ship", "", "", 1, 5000).ApplyEffect(10));

		EffectRestrictionList atLeast20 = new EffectRestrictionList();
		atLeast20.Add(new EffectRestriction("capacitorNeed", 20, "GTE"));
		// The restriction list makes the effect apply only when the module's capacitorNeed is at
		// least 20.
		Effect restricted = new Effect("capNeedSkillBonus", "317", "module", "", "", 2, -10, "test", atLeast20);
		Assert.Equal(8, restricted.ApplyEffect(10, new Module("Photon Scattering Field I")), 6);
		Assert.Equal(10, restricted.ApplyEffect(10, new Module("1MN Afterburner I")));
		Assert.False(new EffectRestriction("capacitorNeed", 10, "LT").MeetsRestriction(new Module("Gatling Pulse Laser I")));
		// Equal matches the afterburner's capacitor need of 10.
		Assert.True(new EffectRestriction("capacitorNeed", 10, "Equal").MeetsRestriction(new Module("1MN Afterburner I")));
	}
}
