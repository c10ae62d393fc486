/*
 * Describes one fittable module, loaded from the shared module XML that ModuleManager holds, found
 * by item name or by type ID. Its fields are filled from child elements, and its own effects come
 * from EffectManager once loading ends. Effects from outside reach it through ConferEffects and
 * collect in _effectsOnMe. The usage, duration and rate-of-fire properties apply the matching
 * effects, filtered by "module" and this module's group ID, on every read, so results are never
 * cached. A module must be loaded before its effect-based properties are read.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Xml;


namespace ShipFitterModels
{
	public class Module : ShipFitterBaseClass
	{

		string				_typeID;
		string				_groupID;
		string				_marketGroupID;
		string				_name;
		string				_slotSize;
		double				_powerUsage;
		double				_cpuUsage;
		string				_hardpoint;
		string			    _description;
		EffectList			_myEffects;
		/// <summary>
		/// Stays null until the first ConferEffects call, and while it is null every derived
		/// property returns its unmodified base value.
		/// </summary>
		internal	EffectList			_effectsOnMe;
        /// <summary>
        /// This switch is separate from ts and controls only the step-by-step power and CPU traces.
        /// </summary>
        TraceSwitch detailSwitch = new TraceSwitch("ModuleEffectDetails", "Switch to control showing module effect details.");

		public Module()
		{
		}

		public Module(string moduleName)
		{
			LoadModuleByName(moduleName);
		}

		internal void LoadModuleByName(string name)
		{
			Trace.WriteIf(ts.TraceInfo, "Loading module: ");
			// The first EveItem whose ItemName child matches the name exactly is used, with the
			// name placed between double quotes.
			XmlNode moduleNode = ModuleManager.allModules.SelectSingleNode("//EveItem[ItemName=\""+name+"\"]");
			if(moduleNode == null)
			{
				Trace.WriteLineIf(ts.TraceError, "No module with name "+name);
				// The exception is thrown before any field is assigned, so values from an earlier
				// load stay as they were.
				throw new System.ApplicationException(" No module exists with name "+name);
			}
			LoadModuleValues(moduleNode);
			Trace.WriteLineIf(ts.TraceInfo, "Module loaded: "+name);
		}

		internal void LoadModuleByID(string typeID)
		{
			// The ID is inserted without quotes, so XPath compares TypeID as a number.
			XmlNode moduleNode = ModuleManager.allModules.SelectSingleNode("//EveItem[TypeID="+typeID+"]");
			if(moduleNode == null)
				throw new System.ApplicationException("No module exists with TypeID "+typeID);
			LoadModuleValues(moduleNode);
		}

		private void LoadModuleValues(XmlNode moduleNode)
		{
			_name = ShipFitterBaseClass.GetNamedChild(moduleNode, "ItemName").InnerText;
			Trace.WriteIf(ts.TraceVerbose, "ItemName: "+_name);

			_typeID = ShipFitterBaseClass.GetNamedChild(moduleNode, "TypeID").InnerText;
			Trace.WriteIf(ts.TraceVerbose, " | typeID: "+_typeID);

			_groupID = ShipFitterBaseClass.GetNamedChild(moduleNode, "GroupID").InnerText;
			Trace.WriteIf(ts.TraceVerbose, " | groupID: "+_groupID);

			_marketGroupID = ShipFitterBaseClass.GetNamedChild(moduleNode, "MarketGroupID").InnerText;
			Trace.WriteIf(ts.TraceVerbose, " | marketGroupID: "+_marketGroupID);

			_slotSize = ShipFitterBaseClass.GetNamedChild(moduleNode, "SlotSize").InnerText;
			Trace.WriteIf(ts.TraceVerbose, " | slotSize: "+_slotSize);

			// Parsed with the base class's nfi provider, and Double.Parse throws FormatException
			// on text that is not a number.
			_powerUsage = Double.Parse(ShipFitterBaseClass.GetNamedChild(moduleNode, "PowerUsage").InnerText, nfi);
			Trace.WriteIf(ts.TraceVerbose, " | powerUsage: "+_powerUsage);

			_cpuUsage = Double.Parse(ShipFitterBaseClass.GetNamedChild(moduleNode, "CPUUsage").InnerText, nfi);
			Trace.WriteIf(ts.TraceVerbose, " | cpuUsage: "+_cpuUsage);

			_description = ShipFitterBaseClass.GetNamedChild(moduleNode, "ItemDescription").InnerText;

			// Hardpoint is the only child checked for absence, and a module without it gets a null
			// Hardpoint.
			XmlNode hardpointNode = ShipFitterBaseClass.GetNamedChild(moduleNode, "Hardpoint");
			if(hardpointNode != null)
			{
				_hardpoint = hardpointNode.InnerText;
				Trace.WriteLineIf(ts.TraceVerbose, " | hardpoint: "+_hardpoint);
			}
			else 
			{
				_hardpoint = null;
				Trace.WriteLineIf(ts.TraceVerbose, " | hardpoint: NULL");
			}

			// Effects are fetched only after every field is set. GetEffects refetches them only
			// while this stays null.
			_myEffects = EffectManager.GetEffects(this);
		}

		public double PowerUsage
		{
			get
			{
				double usage = _powerUsage;
				if(_effectsOnMe != null)
				{
					// Two effect names, each limited to modules of this group, go into one list so
					// that a single pass applies both kinds.
					EffectList modifyingEffects = _effectsOnMe.GetAllEffects("powerNeedBonus", "module", _groupID);
					modifyingEffects.AddRange(_effectsOnMe.GetAllEffects("powerNeedSkillBonus", "module", _groupID));
					if(detailSwitch.TraceVerbose){
						Trace.WriteLine("");
						Trace.WriteLine("Calculating Power Usage for module: "+_name+" | base usage: "+_powerUsage);
					}
					usage = modifyingEffects.ApplyAllEffects(usage);
					Trace.WriteLineIf(detailSwitch.TraceVerbose, "usage after: "+usage);
				}
				return usage;
			}
		}

		public double CpuUsage
		{
			get
			{
				double usage = _cpuUsage;
				if(_effectsOnMe != null)
				{
					EffectList modifyingEffects = _effectsOnMe.GetAllEffects("cpuNeedBonus", "module", _groupID);
					modifyingEffects.AddRange(_effectsOnMe.GetAllEffects("cpuNeedSkillBonus", "module", _groupID));
					if(detailSwitch.TraceVerbose){
						Trace.WriteLine("");
						Trace.WriteLine("Calculating CPU Usage for module: "+_name+" | base usage: "+_cpuUsage);
					}
					usage = modifyingEffects.ApplyAllEffects(usage);
					Trace.WriteLineIf(detailSwitch.TraceVerbose, "usage after: "+usage);
				}
				return usage;
			}
		}

		public string Hardpoint
		{
			get{ return _hardpoint; }
		}

		public string TypeID
		{
			get{ return _typeID; }
		}

		public string GroupID
		{
			get{ return _groupID; }
		}

		public string MarketGroupID
		{
			get{ return _marketGroupID; }
		}

		public string Name
		{
			get{ return _name;}
		}

		public string SlotSize
		{
			get{ return _slotSize;}
		}

		public string Description
		{
			get{ return _description;}
		}

		public double CapPerActivation
		{
			get
			{
				// A module with no capacitorNeed effect reports zero, and so does its
				// CapPerSecond.
				Effect effect = _myEffects.GetEffect("capacitorNeed");
				if(effect==null)
					return 0.0;

				double usage = effect.BaseEffect;
				if(_effectsOnMe != null)
				{
					// Only capNeedSkillBonus changes the capacitor cost.
					usage = _effectsOnMe.GetAllEffects("capNeedSkillBonus", "module", _groupID).ApplyAllEffects(usage);
				}
				return usage;
			}
		}

		/// <summary>
		/// in seconds
		/// </summary>
		public double Duration
		{
			get
			{
				Effect effect = _myEffects.GetEffect("duration");
				if(effect==null)
					return 0.0;

				double duration = effect.BaseEffect;
				if(_effectsOnMe != null)
				{
					duration = _effectsOnMe.GetAllEffects("durationSkillBonus", "module", _groupID).ApplyAllEffects(duration);
				}
				// The base value is divided by 1000 to give seconds, so 5000 becomes 5.0 after any
				// bonuses.
				return duration/1000.0;
			}
		}

		public double ROF
		{
			get
			{
				Effect effect = _myEffects.GetEffect("speed");
				if(effect==null)
					return 0.0;

				double rof = effect.BaseEffect;
				if(_effectsOnMe != null)
				{
					// rofSkillBonus is applied first, then speedMultiplier to that result.
					rof = _effectsOnMe.GetAllEffects("rofSkillBonus", "module", _groupID).ApplyAllEffects(rof);
					rof = _effectsOnMe.GetAllEffects("speedMultiplier", "module", _groupID).ApplyAllEffects(rof);
				}
				return rof/1000.0;
			}
		}

		public double CapPerSecond
		{
			get
			{
				// Duration is tried before ROF. With a cost of 40 and a duration of 5 s the result
				// is 8 per second. With no duration and a rate of 2 s it is 20. Each getter
				// recomputes its effects, so these reads repeat the work.
				if(Duration > 0){
					return CapPerActivation / Duration;
				}else if(ROF > 0){
					// Basically only for projectiles
					return CapPerActivation / ROF;
				}else{
					return 0;
				}
			}
		}

			
		public ArrayList GetDisplayAttributes()
		{
			ArrayList nameList = new ArrayList();
			// Each Effect object is returned whole, not its name, and only when EffectManager
			// gives it a display name.
			foreach(Effect effect in _myEffects)
			{
				if(EffectManager.GetDisplayName(effect) != null)
					nameList.Add(effect);
			}
			return nameList;
		}

		public double GetAttributeValue(Effect effect)
		{
			// For each effect name that can modify this attribute, the effects matching this group
			// are applied first, then those matching the market group, and this module is passed
			// in as context.
			ArrayList effects = EffectManager.GetModifyingEffects(effect);
			double val = effect.BaseEffect;
			if(effects!=null && _effectsOnMe!=null){
				foreach(string implicitEffect in effects)
				{
					val = _effectsOnMe.GetAllEffects(implicitEffect, "module", _groupID).ApplyAllEffects(val, this);
					val = _effectsOnMe.GetAllEffectsByMarketGroup(implicitEffect, "module", _marketGroupID).ApplyAllEffects(val, this);
				}
			}
			return val;
		}

		public double GetAttributeValue(string attributeName)
		{
			// Linear search, first match by name; an unknown attribute gives 0.0.
			Effect effect = GetEffect(attributeName);
			if(effect==null) return 0.0;

			return GetAttributeValue(effect);
		}

		private Effect GetEffect(string effectName)
		{
			foreach(Effect effect in _myEffects)
			{
				if(effect.Name == effectName)
					return effect;
			}
			return null;
		}

		public EffectList GetEffects()
		{
			// Fills the list lazily for a module that has not been loaded by name or ID.
			if(_myEffects==null)
			{
				_myEffects = EffectManager.GetEffects(this);
			}
			return _myEffects;
		}

		public void ConferEffects(EffectList appliedEffects)
		{
			Trace.WriteLineIf(ts.TraceVerbose, "Effects being applied to module: "+_name);
			// Property values are traced before and after the merge so the change can be seen.
			if(ts.TraceVerbose)
				WriteValuesToTrace();
			// The first list passed in is kept by reference, and later calls append into that same
			// object.
			if(_effectsOnMe == null)
			{
				_effectsOnMe = appliedEffects;
			}
			else
			{
				_effectsOnMe.AddRange(appliedEffects);
			}
			if(ts.TraceVerbose)
				WriteValuesToTrace();
		}

		/// <summary>
		/// Each read runs its getter only for the trace output that getter writes, and the results
		/// are thrown away.
		/// </summary>
		private void WriteValuesToTrace()
		{
			double temp;
			temp = PowerUsage;
			temp = CpuUsage;
			temp = CapPerActivation;
			temp = Duration;
		}
	}
}
