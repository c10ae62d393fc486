using System;
using System.Diagnostics;

namespace ShipFitterModels
{
	/// <summary>
	/// Effect: Models an Eve Module or Ship Effect Node
	/// </summary>
	public class Effect : ShipFitterBaseClass
	{
		// For tracing
		private TraceSwitch effectDetails = new TraceSwitch("EffectDetails","Switch to control effect detail tracing");

		private string _name;
		private string _effectID;
		private string _type;
		private string _target;
		private string _targetMG;
		private int _magnitude;
		private double _baseEffect;
		/// <summary>
		/// Set only by the eight- and nine-argument constructors. In this class it is read only for
		/// trace output.
		/// </summary>
		internal string _parentName;
		/// <summary>
		/// Only the nine-argument constructor sets this. Otherwise it stays null, and the module
		/// overload of ApplyEffect treats that as unrestricted.
		/// </summary>
		private EffectRestrictionList _restrictions;

		/// <summary>
		/// Construct effect from the following parameters..
		/// </summary>
		/// <param name="name">Effect Name</param>
		/// <param name="effectID">EffectID (Eve specific)</param>
		/// <param name="type">Type of effect (module,ship,etc)</param>
		/// <param name="target">Effect Target (module group)</param>
		/// <param name="magnitude">Effect Magnitude</param>
		/// <param name="baseEffect">Base effect value (eg, +20% etc)</param>
		public Effect(string name,string effectID,string type,string target,string targetMarketGroup,int magnitude,double baseEffect)
		{
			// Parent name and restrictions stay null with this constructor.
			_name = name;
			_effectID = effectID;
			_type = type;
			_target = target;
			_targetMG = targetMarketGroup;
			_magnitude = magnitude;
			_baseEffect = baseEffect;
		}

		public Effect(string name,string effectID,string type,string target,string targetMarketGroup,int magnitude,double baseEffect,string parentName)
		{
			_name = name;
			_effectID = effectID;
			_type = type;
			_target = target;
			_targetMG = targetMarketGroup;
			_magnitude = magnitude;
			_baseEffect = baseEffect;
			_parentName = parentName;
		}

		public Effect(string name, string effectID, string type, string target,
			string targetMarketGroup, int magnitude, double baseEffect,
			string parentName, EffectRestrictionList restrictions)
		{
			_name = name;
			_effectID = effectID;
			_type = type;
			_target = target;
			_targetMG = targetMarketGroup;
			_magnitude = magnitude;
			_baseEffect = baseEffect;
			_parentName = parentName;
			_restrictions = restrictions;
		}


		/// <summary>
		/// Returns effect name
		/// </summary>
		public string Name
		{
			get{ return _name; }
		}

		/// <summary>
		/// Returns effect id
		/// </summary>
		public string EffectID
		{
			get{ return _effectID; }
		}

		/// <summary>
		/// Returns effect type 
		/// </summary>
		public string Type
		{
			get{ return _type; }
		}

		/// <summary>
		/// Returns effect target module group
		/// </summary>
		public string Target
		{
			get{ return _target; }
		}

		public string TargetMarketGroup
		{
			get { return _targetMG; }
		}
		
		/// <summary>
		/// Returns level/magnitude of skill if applicable
		/// </summary>
		public int Magnitude
		{
			// Read only by the SkillBonus branch of ApplyEffect. Other effect kinds ignore it.
			get{ return _magnitude; }
		}
		
		/// <summary>
		/// Returns base effect value (eg, +20% (per level etc)
		/// </summary>
		public double BaseEffect
		{
			get{ return _baseEffect; }
		}

		/// <summary>
		/// Applies effect to target
		/// </summary>
		public double ApplyEffect(double target)
		{
			// Branch order matters because the effect name is matched by case-sensitive substring.
			// "SkillBonus" also contains "Bonus", so it has to be tested before the plain Bonus
			// branch. A name containing both "Multiplier" and "Increase" only multiplies. A name
			// matching none of the four leaves the target unchanged. SkillBonus example:
			// BaseEffect 5 at Magnitude 4 multiplies by (5/100)*4+1 = 1.2, so 100 becomes 120.
			Trace.WriteLineIf(effectDetails.TraceVerbose,"");
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Applying effect: "+this._name);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Base effect: "+this._baseEffect);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Magnitude: "+this._magnitude);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Parent Name: "+this._parentName);
			Trace.WriteIf(effectDetails.TraceVerbose,"target before: "+target);
			
			// Multiplier
			if(this.Name.IndexOf("Multiplier") > -1)
				target *= this.BaseEffect;

			// Increase		
			else if(this.Name.IndexOf("Increase") > -1)
				target += this.BaseEffect;

			// Skill Bonus		
			else if(this.Name.IndexOf("SkillBonus") > -1)
				target *= ((this.BaseEffect/100)*this.Magnitude)+1;

			// Bonus
			else if(this.Name.IndexOf("Bonus") > -1)
				target += this.BaseEffect;

			Trace.WriteLineIf(effectDetails.TraceVerbose," | after: "+target);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"");

			return target;
		}

		/// <summary>
		/// Applies effect to target
		/// </summary>
		public double ApplyEffect(double target, Module targetModule)
		{
			Trace.WriteLineIf(effectDetails.TraceVerbose,"");
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Applying effect: "+this._name);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Base effect: "+this._baseEffect);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Magnitude: "+this._magnitude);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"Parent Name: "+this._parentName);
			Trace.WriteIf(effectDetails.TraceVerbose,"target before: "+target);

			// A null restriction list means the effect applies to every module. If any restriction
			// fails, the target comes back untouched and no "after" trace is written.
			if(_restrictions != null && !_restrictions.MeetsRestrictions(targetModule))
			{
				Trace.WriteIf(effectDetails.TraceVerbose,"  ** Target module does not meet restrictions. **  ");
				return target;
			}

			// Multiplier
			if(this.Name.IndexOf("Multiplier") > -1)
				target *= this.BaseEffect;

				// Increase		
			else if(this.Name.IndexOf("Increase") > -1)
				target += this.BaseEffect;

				// Skill Bonus		
			else if(this.Name.IndexOf("SkillBonus") > -1)
				target *= ((this.BaseEffect/100)*this.Magnitude)+1;

				// Bonus
			else if(this.Name.IndexOf("Bonus") > -1)
				target += this.BaseEffect;

			Trace.WriteLineIf(effectDetails.TraceVerbose," | after: "+target);
			Trace.WriteLineIf(effectDetails.TraceVerbose,"");

			return target;
		}
	}
}
