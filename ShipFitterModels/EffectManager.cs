using System;
using System.Collections;
using System.Xml;
using System.Diagnostics;

namespace ShipFitterModels
{
	/// <summary>
	/// Handles effect details, possibly making this object find changeble effect vaules..
	/// </summary>
	class EffectManager : ShipFitterBaseClass
	{
		private static XmlDocument skillMappingDoc;
		private static XmlDocument moduleMappingDoc;

		internal static XmlDocument shipMappingDoc;

		private static XmlDocument allEffects;

		/// <summary>
		/// Loads all four mapping files once, on first use of the class. Calling any static member,
		/// including the empty Initialise, forces this. A missing or malformed file surfaces as
		/// TypeInitializationException, and the class stays unusable for the rest of the process.
		/// </summary>
		static EffectManager()
		{
			skillMappingDoc = new XmlDocument();
			moduleMappingDoc = new XmlDocument();
			allEffects = new XmlDocument();

			skillMappingDoc.Load(dataDir+"SkillMappings.xml");
			moduleMappingDoc.Load(dataDir+"ModuleMappings.xml");
			allEffects.Load(dataDir+"EffectsList.xml");
			shipMappingDoc = new XmlDocument();
			shipMappingDoc.Load(dataDir+"ShipMappings.xml");
		}

		/// <summary>
		/// Initialise EffectManager Object.
		/// </summary>
		internal static void Initialise()
		{
		}
		
		/// <summary>
		/// Retrieves effect (skill) with the information provided
		/// </summary>
		/// <param name="skill">Skill to find effect for</param>
		/// <returns>Returns EffectList object</returns>
		internal static EffectList GetEffects(Skill skill)
		{
			// The ID is concatenated unquoted, so XPath compares TypeID numerically. Returns null,
			// not an empty list, when no mapping exists.
			XmlNodeList skillMappingNodes = skillMappingDoc.SelectNodes("//SkillMapping[TypeID="+skill.SkillID+"]");
			
			// If no nodes found, return null
			if(skillMappingNodes.Count == 0)
				return null;
			EffectList returnEffects = new EffectList();
			XmlNode targetNode;
			foreach(XmlNode skillMapNode in skillMappingNodes)
			{
				targetNode = null;

				// try and fetch the effect value..
				string effectValue = GetNamedChild(skillMapNode,"EffectValue").InnerText;
				// Rows with an empty EffectValue are skipped, so the result can be an empty list
				// rather than null.
				if(effectValue.Length == 0)
				{
					continue;
				}
				else
				{
					// Fetch effect name and id..
					string node_effectName = GetNamedChild(skillMapNode,"EffectName").InnerText;
					string node_effectId = GetNamedChild(skillMapNode,"EffectID").InnerText;

					// Default values for effect target/type..
					string effectType = "ship";
					string effectTarget = "";
					string effectTargetMarketGroup = "";
				
					// Check if effect effects a module...
					targetNode = GetNamedChild(skillMapNode,"Target");
					if(targetNode != null)
					{
						effectType = "module";
						effectTarget = targetNode.InnerText;
					}

					// Check if effect effects a module...
					targetNode = GetNamedChild(skillMapNode,"TargetMarketGroup");
					// Either Target or TargetMarketGroup marks the effect as a module effect, and
					// both may be set.
					if(targetNode != null)
					{
						effectType = "module";
						effectTargetMarketGroup = targetNode.InnerText;
					}
					
					EffectRestrictionList restrictions = null;
					targetNode = GetNamedChild(skillMapNode,"Restrictions");
					if(targetNode != null)
					{
						restrictions = new EffectRestrictionList(targetNode);
					}

					// Create EffectList
					int magnitude = skill.Level;
					// Unlike the module path, a malformed value is not caught here, and the
					// exception aborts the whole lookup.
					double baseEffectValue = double.Parse(effectValue,nfi);

					returnEffects.Add(new Effect(node_effectName,node_effectId,
						effectType,effectTarget,effectTargetMarketGroup,magnitude,
						baseEffectValue,skill.Name,restrictions));
				}
			}
			return returnEffects;
		}

		/// <summary>
		/// Retrieves effect (module) with the information provided
		/// </summary>
		/// <param name="module">Module to find effect for</param>
		/// <returns>Returns EffectList object</returns>
		internal static EffectList GetEffects(Module module)
		{
			Trace.WriteLineIf(ts.TraceInfo,"Getting effects for module: "+module.Name);
			XmlNodeList moduleMappingNodes = moduleMappingDoc.SelectNodes("//EveModuleToEffectMapping[TypeID="+module.TypeID+"]");
			
			// If no nodes found, return null
			if(moduleMappingNodes.Count == 0)
			{
				Trace.WriteLineIf(ts.TraceWarning,"Warning: No effects for module: "+module.Name);
				return null;
			}

			Trace.WriteLineIf(ts.TraceInfo,moduleMappingNodes.Count+" module effects found.");

			XmlNode targetNode;
			EffectList returnEffects = new EffectList();
			foreach(XmlNode moduleMapNode in moduleMappingNodes)
			{
				targetNode = null;
				
				// Fetch effect name and id..
				string node_effectName = GetNamedChild(moduleMapNode,"EffectName").InnerText;
				Trace.WriteIf(ts.TraceVerbose,"Adding effect : name: "+node_effectName);
				string node_effectId = GetNamedChild(moduleMapNode,"EffectID").InnerText;
				Trace.WriteIf(ts.TraceVerbose," | effectID: "+node_effectId);
                
				// Default values for effect target/type..
				string effectType = "ship";
				string effectTarget = "";
				string effectTargetMarketGroup = "";
				
				// Check if effect effects a module...
				targetNode = GetNamedChild(moduleMapNode,"Target");
				if(targetNode != null)
				{
					effectType = "module";
					effectTarget = targetNode.InnerText;
				}

				// Check if effect effects a module...
				targetNode = GetNamedChild(moduleMapNode,"TargetMarketGroup");
				if(targetNode != null)
				{
					effectType = "module";
					effectTargetMarketGroup = targetNode.InnerText;
				}

				Trace.WriteIf(ts.TraceVerbose," | type: "+effectType);
				Trace.WriteIf(ts.TraceVerbose," | target: "+effectTarget);

				// build effect..
				int magnitude = 1;
				double baseEffectValue = 0;
				// A failed parse is only traced. The effect is still added with base 0, so a
				// Multiplier effect built this way sets its target to 0.
				try
				{
					Trace.WriteLineIf(ts.TraceVerbose,"baseEffect string value: "+GetNamedChild(moduleMapNode,"EffectValue").InnerText);
					baseEffectValue = double.Parse(GetNamedChild(moduleMapNode,"EffectValue").InnerText,nfi);
				}
				catch(Exception e)
				{
					Trace.WriteLineIf(ts.TraceError,e.Message);
				}
				Trace.WriteLineIf(ts.TraceVerbose," | baseEffect: "+baseEffectValue);

				returnEffects.Add(new Effect(node_effectName,node_effectId,
					effectType,effectTarget,effectTargetMarketGroup,magnitude,
					baseEffectValue,module.Name));
			}
			Trace.WriteLineIf(ts.TraceInfo,"Effects added for module: "+module.Name);

			return returnEffects;
		}

		/// <summary>
		/// Retrieves effect (ship) with the information provided
		/// </summary>
		/// <param name="ship">Ship to find effect for</param>
		/// <returns>Returns EffectList object</returns>
		internal static EffectList GetEffects(Ship ship)
		{
			// If there is no character selected, return an empty list..
			// All character based effects not applied.
			if(ship._myChar == null)
				return new EffectList();

			// Callers must handle two outcomes: an empty list when no character is set, and null
			// when the ship has no mapping.
			XmlNodeList shipMappingNodes = shipMappingDoc.SelectNodes("//ShipMapping[ShipID="+ship.id+"]");
			
			// If no nodes found, return null
			if(shipMappingNodes.Count == 0)
				return null;

			EffectList returnEffects = new EffectList();
			XmlNode targetNode;
			foreach(XmlNode shipMapNode in shipMappingNodes)
			{
				targetNode = null;

				// try and fetch the effect value..
				string effectValue = GetNamedChild(shipMapNode,"EffectValue").InnerText;
				if(effectValue.Length == 0)
				{
					continue;
				}
				else
				{
					// Fetch effect name and id..
					string node_effectName = GetNamedChild(shipMapNode,"EffectName").InnerText;
					string node_effectId = GetNamedChild(shipMapNode,"EffectID").InnerText;

					// Default values for effect target/type..
					string effectType = "ship";
					string effectTarget = "";
					string effectTargetMarketGroup = "";
				
					// Check if effect effects a module...
					targetNode = GetNamedChild(shipMapNode,"Target");
					if(targetNode != null)
					{
						effectType = "module";
						effectTarget = targetNode.InnerText;
					}

					// Check if effect effects a module...
					targetNode = GetNamedChild(shipMapNode,"TargetMarketGroup");
					if(targetNode != null)
					{
						effectType = "module";
						effectTargetMarketGroup = targetNode.InnerText;
					}
					
					string skillId = GetNamedChild(shipMapNode,"SkillID").InnerText;
					// Stays 0 if the character lacks the skill, so a SkillBonus effect then
					// multiplies by exactly 1. If several skills share the ID, the last one wins.
					int magnitude = 0;
					foreach(Skill s in ship._myChar.GetSkills())
					{
						if(s.SkillID == skillId)
						{
							magnitude = s.Level;
						}
					}

					// Create EffectList
					double baseEffectValue = double.Parse(effectValue,nfi);

					// Built without parent name or restrictions, so these effects apply to every
					// module.
					returnEffects.Add(new Effect(node_effectName,node_effectId,
						effectType,effectTarget,effectTargetMarketGroup,magnitude,baseEffectValue));
				}
			}
			return returnEffects;
		}

		internal static ArrayList GetModifyingEffects(Effect effect)
		{
            // SelectSingleNode yields null when the EffectID has no entry in EffectsList.xml.
            XmlNode effectNode = allEffects.SelectSingleNode("//EveModuleEffect[EffectID="+effect.EffectID+"]");
			XmlNode modifyingEffectsNode = GetNamedChild(effectNode,"ModifyingEffects");

			// Returns null both for a missing ModifyingEffects node and for an empty one.
			// Otherwise returns the inner text of each child.
			if(modifyingEffectsNode == null || modifyingEffectsNode.ChildNodes.Count == 0)
			{
				return null;
			}
			else
			{
				ArrayList theEffects = new ArrayList(modifyingEffectsNode.ChildNodes.Count);
				foreach(XmlNode modNode in modifyingEffectsNode.ChildNodes)
				{
					theEffects.Add(modNode.InnerText);
				}
				return theEffects;
			}
		}

		internal static string GetDisplayName(Effect effect)
		{
			XmlNode effectNode = allEffects.SelectSingleNode("//EveModuleEffect[EffectID="+effect.EffectID+"]");
			XmlNode displayNameNode = GetNamedChild(effectNode,"DisplayName");

			// Null when the effect has no DisplayName element.
			if(displayNameNode == null)
				return null;
			else
				return displayNameNode.InnerText;
		}
	}
}
