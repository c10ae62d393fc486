/*
 * Keeps one ship, an optional character and three lists of fitted modules, one entry per high, mid
 * and low slot, with null for an empty slot. It also keeps an accumulated effect list, from which
 * the Modified* properties compute CPU, power, shield, armour and capacitor figures. AssignShip
 * and AssignCharacter rebuild that list from scratch, while AddModule and RemoveModule add or take
 * out one module's effects. AddModule checks power, CPU and hardpoints with the new module's
 * effects counted before placing it, and restores any displaced module on failure. GetAsXml writes
 * the layout that the file-loading constructor reads back.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Diagnostics;

namespace ShipFitterModels
{
	/// <summary>
	/// ShipFitting represents represents all the information that should be maintained between a given character
	/// and ship through the fitting process.
	/// </summary>
	public class ShipFitting : ShipFitterBaseClass
	{
		/// <summary>
		/// Null until AssignShip; the Base* properties and the hardpoint counts read it without a
		/// null check, so they need a ship assigned first.
		/// </summary>
		private Ship _ship = null;
		/// <summary>
		/// Optional: when null, RefreshFittingEffects skips character effects and GetAsXml writes
		/// an empty CharacterFile element.
		/// </summary>
		private Character _character = null;

		/// <summary>
		/// Every front end here is told to update after a module is added or removed, and after a
		/// refresh while a ship is assigned.
		/// </summary>
		private ArrayList _frontEnds = new ArrayList();
		/// <summary>
		/// Slot lists hold one entry per slot. They stay empty until AssignShip sizes them from the
		/// ship's slot counts, and the 1-based positions of the public methods index into them.
		/// </summary>
		private ArrayList _high = new ArrayList();
		private ArrayList _mid = new ArrayList();
		private ArrayList _low = new ArrayList();

		/// <summary>
		/// Gates only the power and CPU checks in ValidateAfterAddition; the slot-size and
		/// hardpoint checks apply either way.
		/// </summary>
		public bool EnforceFittingRestraints = true;  // allow us to switch off fitting restraints for importing fittings

		/// <summary>
		/// Accumulated character, ship and module effects read by the Modified* properties.
		/// RefreshFittingEffects rebuilds it, while AddModuleToSlots and RemoveModuleFromSlots
		/// change it one module at a time.
		/// </summary>
		private EffectList _effects = new EffectList();

		public ShipFitting(IShipFitterFrontEnd frontEnd)
		{
			_frontEnds.Add(frontEnd);
			EffectManager.Initialise();
		}

		public ShipFitting(string saveFilePath, IShipFitterFrontEnd frontEnd)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(saveFilePath);

			string characterFileName;
			string shipName;
			XmlNode high;
			XmlNode med;
			XmlNode low;

			// Power and CPU checks are off while the saved modules are placed, so a fitting saved
			// over its limits still loads; the previous value is put back afterwards.
			bool oldEnforceRestraints = EnforceFittingRestraints;
			EnforceFittingRestraints = false;

			// Any failure reading the five expected elements is reported as one
			// ApplicationException.
			try 
			{
				characterFileName = GetNamedChild(doc.DocumentElement, "CharacterFile").InnerText;
				shipName = GetNamedChild(doc.DocumentElement, "ShipName").InnerText;
				high = GetNamedChild(doc.DocumentElement, "HighSlots");
				med = GetNamedChild(doc.DocumentElement, "MedSlots");
				low = GetNamedChild(doc.DocumentElement, "LowSlots");

			} 
			catch (Exception) 
			{
				throw new ApplicationException("Ship fitting file not valid");
			}

			// An empty CharacterFile, as GetAsXml writes when no character is set, leaves the
			// fitting without a character.
			if (characterFileName.Length > 0)
			{
				AssignCharacter(new Character(characterFileName));
			}

			// The character is assigned first so AssignShip can pass it to the ship. The ship must
			// come before the slots, because AssignShip creates the slot lists the modules go
			// into.
			AssignShip(ShipManager.LoadShipByName(shipName));

			// Slot-size and hardpoint errors from AddModule still throw here, since
			// EnforceFittingRestraints does not gate them.
			LoadSlotsFromXml("high", high);
			LoadSlotsFromXml("med", med);
			LoadSlotsFromXml("low", low);
			
			EnforceFittingRestraints = oldEnforceRestraints;
			// The front end is registered only after loading, so the updates raised while loading
			// reach no one.
			_frontEnds.Add(frontEnd);
			EffectManager.Initialise();
		}


		/// <summary>
		/// Positions count from 1 in child-element order, the order GetAsXml writes them. For
		/// example, &lt;Module&gt;A&lt;/Module&gt;&lt;Module/&gt;&lt;Module&gt;B&lt;/Module&gt;
		/// places A at 1 and B at 3.
		/// </summary>
		private void LoadSlotsFromXml(string slotSize, XmlNode node) 
		{
			int position = 1;

			foreach (XmlNode n in node.ChildNodes) 
			{
				if (n.InnerText.Length > 0)	// an empty slot is skipped, but keeps its position
				{
					this.AddModule(new Module(n.InnerText), slotSize, position);
				}
				position++;
			}
		}

		/// <summary>
		/// Writes one Module element per slot in list order, left empty for an empty slot, so the
		/// loading constructor puts each module back at its position. Names go through
		/// SecurityElement.Escape so markup characters come back intact when the file is parsed.
		/// </summary>
		public string GetAsXml() 
		{
			System.Text.StringBuilder xml = new System.Text.StringBuilder("<ShipFitting>");

			xml.Append("<CharacterFile>");
				// Without a character the element stays empty, which the loader reads as no
				// character.
				if (_character != null) 
				{
					xml.Append(System.Security.SecurityElement.Escape(_character.FileName));
				}
			xml.Append("</CharacterFile>");
			
			xml.Append("<ShipName>");
				if (_ship != null)
				{
					xml.Append(System.Security.SecurityElement.Escape(_ship.name));
				}
			xml.Append("</ShipName>");

			xml.Append("<HighSlots>");
			foreach (Module thisModule in _high) 
			{
				xml.Append("<Module>");
				if (thisModule != null) 
				{
					xml.Append(System.Security.SecurityElement.Escape(thisModule.Name));
				}
				xml.Append("</Module>");
			}
			xml.Append("</HighSlots>");

			xml.Append("<MedSlots>");
			foreach (Module thisModule in _mid) 
			{
				xml.Append("<Module>");
				if (thisModule != null) 
				{
					xml.Append(System.Security.SecurityElement.Escape(thisModule.Name));
				}
				xml.Append("</Module>");
			}
			xml.Append("</MedSlots>");

			xml.Append("<LowSlots>");
			foreach (Module thisModule in _low) 
			{
				xml.Append("<Module>");
				if (thisModule != null) 
				{
					xml.Append(System.Security.SecurityElement.Escape(thisModule.Name));
				}
				xml.Append("</Module>");
			}
			xml.Append("</LowSlots>");

			xml.Append("</ShipFitting>");

			return xml.ToString();
		}

		private void UpdateFrontEnds() 
		{
			foreach (IShipFitterFrontEnd thisFrontEnd in _frontEnds) 
			{
				thisFrontEnd.UpdateFrontEnd();
			}
		}

		/// <summary>
		/// Resets the accumulated list and every module's received effects. It then confers
		/// character effects and then ship effects on each fitted module and adds both to the list.
		/// Last, each module's own effects are added to the list only and are not conferred on
		/// other modules.
		/// </summary>
		private void RefreshFittingEffects() 
		{
			bool shipChange = false;

			_effects = new EffectList();  // empty state
			ClearEffectsFromSlots(_high);
			ClearEffectsFromSlots(_mid);
			ClearEffectsFromSlots(_low);

			if (_character != null)
			{
				_effects.AddRange(_character.GetAllEffects());
				AddEffectsToSlots(_high, _character.GetAllEffects());
				AddEffectsToSlots(_mid, _character.GetAllEffects());
				AddEffectsToSlots(_low, _character.GetAllEffects());
			}

			if (_ship != null)	//  ship effects act on the modules
			{
				_effects.AddRange(_ship.GetEffects());
				AddEffectsToSlots(_high, _ship.GetEffects());
				AddEffectsToSlots(_mid, _ship.GetEffects());
				AddEffectsToSlots(_low, _ship.GetEffects());
				shipChange = true;
			}

			// do the modul-modul effects
			AddEffectsFromSlots(_high);
			AddEffectsFromSlots(_mid);
			AddEffectsFromSlots(_low);


			// Only a fitting with a ship notifies front ends here, so AssignCharacter without a
			// ship updates nobody.
			if (shipChange)
			{
				UpdateFrontEnds();
			}
		}

		private void AddEffectsToSlots(ArrayList slot, EffectList effects)
		{
			foreach (Module thisModule in slot)
			{
				if (thisModule != null)
				{
					thisModule.ConferEffects(effects);
				}
			}
		}

		private void ClearEffectsFromSlots(ArrayList slot)
		{
			foreach (Module thisModule in slot)
			{
				if (thisModule != null)
				{
					thisModule._effectsOnMe	= new EffectList();
					// force reset of states so new values are applied
				}
			}
		}

		private void AddEffectsFromSlots(ArrayList slot)
		{
			foreach (Module thisModule in slot)
			{
				if (thisModule != null)
				{
					_effects.AddRange(thisModule.GetEffects());
				}
			}
		}


		/// <summary>
		/// Throws NullReferenceException when no ship is assigned, as does every Base* property.
		/// </summary>
		public double BaseCPU 
		{
			get 
			{
				return _ship.cpu;
			}
		}

		/// <summary>
		/// Feeds the ship's base value through each effect group in turn, each ApplyAllEffects
		/// taking the previous result; the other Modified* properties follow the same pattern with
		/// their own groups, and all depend on _effects being current.
		/// </summary>
		public double ModifiedCPU
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating CPU for ship fitting. base value: " + this.BaseCPU);
				}

				double newValue = this.BaseCPU;
				newValue = this._effects.GetAllEffects("cpuOutputBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("cpuOutputSkillBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("cpuMultiplier", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		/// <summary>
		/// Sums CpuUsage over fitted modules in all three slot lists, skipping empty slots; with
		/// nothing fitted the result is 0.
		/// </summary>
		public double UsedCPU 
		{
			get 
			{
				double val = 0;

				foreach (Module thisModule in _high)
				{
					if (thisModule != null)
					{
						val = val + thisModule.CpuUsage;
					}
				}

				foreach (Module thisModule in _mid)
				{
					if (thisModule != null)
					{
						val = val + thisModule.CpuUsage;
					}
				}

				foreach (Module thisModule in _low)
				{
					if (thisModule != null)
					{
						val = val + thisModule.CpuUsage;
					}
				}

				return val;
			}
		}

		public double BasePower 
		{
			get 
			{
				return _ship.power;
			}
		}

		public double ModifiedPower
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating Power for ship fitting. base value: " + this.BasePower);
				}

				double newValue = this.BasePower;
				newValue = this._effects.GetAllEffects("powerIncrease", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("powerOutputBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("powerOutputSkillBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("powerOutputMultiplier", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		/// <summary>
		/// Same summation as UsedCPU, over PowerUsage.
		/// </summary>
		public double UsedPower 
		{
			get 
			{
				double val = 0;

				foreach (Module thisModule in _high)
				{
					if (thisModule != null)
					{
						val = val + thisModule.PowerUsage;
					}
				}

				foreach (Module thisModule in _mid)
				{
					if (thisModule != null)
					{
						val = val + thisModule.PowerUsage;
					}
				}

				foreach (Module thisModule in _low)
				{
					if (thisModule != null)
					{
						val = val + thisModule.PowerUsage;
					}
				}

				return val;
			}
		}

		public double BaseShield 
		{
			get 
			{
				return _ship.shield;
			}
		}
	
		public double ModifiedShield
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating Shield for ship fitting. base value: " + this.BaseShield);
				}

				double newValue = this.BaseShield;
				newValue = this._effects.GetAllEffects("capacityBonus", "ship").ApplyAllEffects(newValue);	
				newValue = this._effects.GetAllEffects("shieldCapacityBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("shieldCapacityMultiplier", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("shieldCapacitySkillBonus", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		public double BaseShieldRecharge 
		{
			get 
			{
				return _ship.srecharge;
			}
		}
	
		public double ModifiedShieldRecharge 
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating ShieldRecharge for ship fitting. base value: " + this.BaseShieldRecharge);
				}

				double newValue = this.BaseShieldRecharge;
				newValue = this._effects.GetAllEffects("shieldRechargeRateMultiplier", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("shieldRechargeRateSkillBonus", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		public double BaseArmour 
		{
			get 
			{
				return _ship.armor;
			}
		}
	
		public double ModifiedArmour 
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating Armour for ship fitting. base value: " + this.BaseArmour);
				}

				double newValue = this.BaseArmour;
				newValue = this._effects.GetAllEffects("armorHPMultiplier", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("armorHpBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("armorHPSkillBonus", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		public double BaseCapacitor 
		{
			get 
			{
				return _ship.capacitor;
			}
		}
	
		public double ModifiedCapacitor 
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating Capacitor for ship fitting. base value: " + this.BaseCapacitor);
				}

				double newValue = this.BaseCapacitor;
				newValue = this._effects.GetAllEffects("capacitorBonus", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("capacitorCapacityMultiplier", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("capacitorSkillBonus", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		public double BaseCapacitorRecharge 
		{
			get 
			{
				return _ship.crecharge;
			}
		}
	
		public double ModifiedCapacitorRecharge 
		{
			get 
			{
				if (ts.TraceVerbose) 
				{
					System.Diagnostics.Trace.WriteLine("");
					System.Diagnostics.Trace.WriteLine("Calculating CapacitorRecharge for ship fitting. base value: " + this.BaseCapacitorRecharge);
				}

				double newValue = this.BaseCapacitorRecharge;
				newValue = this._effects.GetAllEffects("capacitorRechargeRateMultiplier", "ship").ApplyAllEffects(newValue);
				newValue = this._effects.GetAllEffects("capRechargeSkillBonus", "ship").ApplyAllEffects(newValue);
				Trace.WriteLineIf(ts.TraceVerbose, "value after: " + newValue);
				return newValue;
			}
		}

		/// <summary>
		/// Only high slots are counted. The result is the ship's turret limit minus the fitted
		/// turrets; for example, a limit of 3 with 2 turrets fitted gives 1.
		/// </summary>
		private int TurretHardpointsAvailable() 
		{
			int usedTurrets = 0;

			foreach (Module thisModule in _high)
			{
				if (thisModule != null && thisModule.Hardpoint == "Turret") 
				{
					usedTurrets++;
				}
			}

			return _ship.maxturrets - usedTurrets;
		}

		private int LauncherHardpointsAvailable() 
		{
			int usedLaunchers = 0;

			foreach (Module thisModule in _high)
			{
				if (thisModule != null && thisModule.Hardpoint == "Launcher") 
				{
					usedLaunchers++;
				}
			}

			return _ship.maxlaunchers - usedLaunchers;
		}

		/// <summary>
		/// Counts the candidate's own effects in _effects while the checks run, so a module that
		/// raises power or CPU output is measured against the raised limit. The finally block
		/// removes them whether or not a check throws, and AddModuleToSlots adds them back once the
		/// module is placed.
		/// </summary>
		private void ValidateAfterAddition(Module module) 
		{
			_effects.AddRange(module.GetEffects());

			try
			{
				// The candidate is not yet in a slot, so its usage is added to the fitted total:
				// 80 used plus 25 needed is 105, which exceeds an available 100 and throws.
				if (this.UsedPower + module.PowerUsage > this.ModifiedPower & this.EnforceFittingRestraints) 
				{
					throw new ApplicationException("Adding this module requires more power than is available.");
				}

				if (this.UsedCPU + module.CpuUsage > this.ModifiedCPU & this.EnforceFittingRestraints) 
				{
					throw new ApplicationException("Adding this module requires more CPU than is available.");
				}

				// Any displaced module has already been removed, so swapping a turret for a turret
				// passes even when every turret hardpoint was in use: with a limit of 2, one
				// turret remains and 1 is available.
				if (module.Hardpoint == "Turret" & this.TurretHardpointsAvailable() == 0) 
				{
					throw new ApplicationException("No turrent hardpoints are available to place the module.");
				}

				if (module.Hardpoint == "Launcher" & this.LauncherHardpointsAvailable() == 0) 
				{
					throw new ApplicationException("No launcher hardpoints are available to place the module.");
				}
			}
			finally
			{
				_effects.RemoveEffects(module.GetEffects());
			}
		}


		public Character GetCharacter()
		{
			return _character;
		}

		/// <summary>
		/// The ship, if any, receives the new character, null included, before effects are rebuilt.
		/// </summary>
		public void AssignCharacter(Character character) 
		{
			_character = character;

			if (_ship != null) 
			{
				_ship.AssignCharacter(_character);
			}

			RefreshFittingEffects();
		}

		/// <summary>
		/// Replaces all three slot lists with new empty ones sized from the ship, dropping every
		/// module fitted before. The ship must not be null, since its slot counts are read
		/// directly.
		/// </summary>
		public void AssignShip(Ship ship) 
		{
			_ship = ship;

			if (_character != null) 
			{
				ship.AssignCharacter(_character);
			}

			_high = new ArrayList(ship.hphigh);
			this.InitialiseSlots(_high);

			_mid = new ArrayList(ship.hpmed);
			this.InitialiseSlots(_mid);

			_low = new ArrayList(ship.hplow);
			this.InitialiseSlots(_low);

			RefreshFittingEffects();

		}

		/// <summary>
		/// Relies on the list having been created with the slot count as its capacity. Adding null
		/// until Count reaches Capacity gives exactly that many empty slots; for example, new
		/// ArrayList(3) becomes three nulls.
		/// </summary>
		private void InitialiseSlots(ArrayList slots) 
		{
			// place null into each slot
			for (int count = 0; count < slots.Capacity; count++)
			{
				slots.Add(null);
			}
		}

		public Ship GetShip()
		{
			return _ship;
		}

		/// <summary>
		/// Matches the slot size regardless of case; an unrecognised size gives an empty list.
		/// </summary>
		public ArrayList GetSlotFittings(string slotSize)  // array of module names
		{
			switch(slotSize.ToLower()) 
			{
				case "high":
					return this.GetNamesInSlots(_high);

				case "med":
					return this.GetNamesInSlots(_mid);

				case "low":
					return this.GetNamesInSlots(_low);

				default:
					return new ArrayList();

			}
		}

		/// <summary>
		/// Empty slots become empty strings, so the result keeps one entry per slot in slot order.
		/// </summary>
		private ArrayList GetNamesInSlots(ArrayList slots) 
		{
			ArrayList itemNames = new ArrayList();
			
			foreach (Module thisModule in slots) 
			{
				if (thisModule == null)
				{
					itemNames.Add(""); 
				} 
				else 
				{
					itemNames.Add(thisModule.Name); 
				}
			}

			return itemNames;
		}

		/// <summary>
		/// Position is 1-based. The slot-size check throws before anything changes, and a
		/// validation failure leaves the slot as it was. This does not call RefreshFittingEffects,
		/// so modules already fitted keep the effects they were last given.
		/// </summary>
		public void AddModule(Module module, string slotSize, int position) 
		{
			Trace.WriteLineIf(ts.TraceInfo, "Adding module to ship fitting. " + module.Name + " | " + slotSize + " | " + position);

			position = position -1;

			if (module.SlotSize.ToLower() != slotSize.ToLower()) 
			{
				Trace.WriteLineIf(ts.TraceWarning, "Warning: module will not fit in slot");
				throw new ApplicationException("Module will not fit in this slot.");
			}
			
			module._effectsOnMe	= null;			// <= force returning of own states...
			module.ConferEffects(_effects);		// <= ... on accumulated efefcts

			// The check above makes the module's size equal to slotSize apart from case. A size
			// other than high, med or low places nothing but still updates the front ends.
			switch (module.SlotSize.ToLower()) 
			{
				case "high":
					this.AddModuleToSlots(_high, module, position);
					break;

				case "med":
					this.AddModuleToSlots(_mid, module, position);
					break;

				case "low":
					this.AddModuleToSlots(_low, module, position);
					break;

				default:
					break;

			}

			this.UpdateFrontEnds();
		}

		/// <summary>
		/// Takes out any current module and its effects first, so validation sees the fitting
		/// without it. If validation fails, the old module and its effects are put back and the
		/// exception is rethrown.
		/// </summary>
		private void AddModuleToSlots(ArrayList slots, Module module, int position) 
		{
			Module current = (Module)slots[position];

			if (current != null) 
			{
				this.RemoveModuleFromSlots(slots, position);
			}

			try
			{
				this.ValidateAfterAddition(module);	// without the module it replaces
			}
			catch (ApplicationException)
			{
				if (current != null) 
				{
					slots[position] = current;	// the module it would replace stays
					_effects.AddRange(current.GetEffects());
				}
				throw;
			}

			slots[position] = module;

			// Only after placement are the module's effects added for good, mirroring the
			// temporary add and remove in ValidateAfterAddition.
			_effects.AddRange(module.GetEffects());
		}

		/// <summary>
		/// Position is 1-based. An empty slot or an unknown slot size changes nothing, but front
		/// ends are still updated.
		/// </summary>
		public void RemoveModule(string slotSize, int position) 
		{
			position = position -1;

			switch(slotSize.ToLower()) 
			{
				case "high":
					this.RemoveModuleFromSlots(_high, position);
					break;

				case "med":
					this.RemoveModuleFromSlots(_mid, position);
					break;

				case "low":
					this.RemoveModuleFromSlots(_low, position);
					break;

				default:
					break;

			}

			this.UpdateFrontEnds();
		}

		/// <summary>
		/// Sets the entry to null instead of removing it, so the list keeps its length and the
		/// other slots keep their positions; the module's effects leave the accumulated list.
		/// </summary>
		private void RemoveModuleFromSlots(ArrayList slots, int position) 
		{
			Module current = (Module)slots[position];

			if (current != null) 
			{
				slots[position] = null;   // done this way to allow for updating or remaining null
				_effects.RemoveEffects(current.GetEffects());
			}
		}

		/// <summary>
		/// An index beyond the slot count makes ArrayList throw ArgumentOutOfRangeException; for
		/// example, position 4 on a ship with three high slots.
		/// </summary>
		public Module GetModuleInSlot(string slotSize, int position) 
		{
			// if there is not a module the return will de null
			position = position - 1;

			switch (slotSize.ToLower()) 
			{
				case "high":
					return (Module)_high[position];

				case "med":
					return (Module)_mid[position];

				case "low":
					return (Module)_low[position];

				default:
					return null;
			}
		}

		/// <summary>
		/// Searches high, then mid, then low slots and returns the first module whose name matches
		/// exactly, case included, or null if none does.
		/// </summary>
		public Module GetModuleIfPresent(string moduleName) 
		{
			foreach (Module thisModule in this._high) 
			{
				if (thisModule != null && thisModule.Name == moduleName) 
				{
					return thisModule;
				}
			}
			
			foreach (Module thisModule in this._mid) 
			{
				if (thisModule != null && thisModule.Name == moduleName) 
				{
					return thisModule;
				}
			}

			foreach (Module thisModule in this._low) 
			{
				if (thisModule != null && thisModule.Name == moduleName) 
				{
					return thisModule;
				}
			}

			return null;
		}

		/// <summary>
		/// Includes a null entry for every empty slot, so the length equals the ship's total slot
		/// count.
		/// </summary>
		public ArrayList GetAllModules()
		{
			ArrayList modules = new ArrayList();
			modules.AddRange(this._high);
			modules.AddRange(this._mid);
			modules.AddRange(this._low);
			return modules;
		}

		private void RegisterEffects(EffectList effects) 
		{
			_effects.AddRange(effects);
		}

	}

}
