/*
 * Holds one ship's stats as public fields that XmlSerializer maps to and from XML. Its effect list
 * is cached and is refetched from EffectManager when it is empty or when a character is assigned.
 */
using System.Xml;
using System.Xml.Serialization;

namespace ShipFitterModels
{
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false), System.Xml.Serialization.XmlTypeAttribute(TypeName="ship")]
	public class Ship {
		public int id;
		public int image;
		public string name;
		public string race;
		/// <summary>
		/// The @ prefix lets the keywords class and struct serve as field names.
		/// </summary>
		public string @class;
		public int speed;
		public int @struct;
		public int armor;
		public int shield;
		public int hphigh;
		public int hpmed;
		public int hplow;
		public int maxturrets;
		public int maxlaunchers;
		public int cargo;
		public double power;
		public int capacitor;
		public double cpu;
		public int price;
		public int drones;
		public string passengers;
		public int mass;
		public int skill;
		public int volume;
		public int srecharge;
		public int crecharge;
		public int armorem;
		public int armorex;
		public int armorki;
		public int armorth;
		public int shieldem;
		public int shieldex;
		public int shieldki;
		public int shieldth;
		public int trange;
		public int tspeed;
		public int tmax;
		public int ladar;
		public int radar;
		public int magneto;
		public int gravi;
		public int signalstr;
		public string special;
		public string description;
		
		/// <summary>
		/// Non-public, so XmlSerializer skips it and it is never serialized.
		/// </summary>
		EffectList				_effects;
		internal	Character		_myChar;

		public EffectList GetEffects()
		{
			// An empty list counts the same as a missing one, so a ship with no effects queries
			// EffectManager on every call.
			if(_effects == null || _effects.Count == 0)
			{
				_effects = EffectManager.GetEffects(this);
			}
			return _effects;
		}

		public void AssignCharacter(Character character)
		{
			_myChar = character;
			// Effects are refetched at once rather than waiting for the next GetEffects call.
			_effects = EffectManager.GetEffects(this);
		}
	}
}
