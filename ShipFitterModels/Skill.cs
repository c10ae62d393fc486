/*
 * Holds one skill's name, identifier and level, and fetches the skill's effect list from
 * EffectManager on first request, reusing it afterwards.
 */
namespace ShipFitterModels
{
	/// <summary>Represents a single skill. Skill set is stored in character object.</summary>
	public class Skill
	{
		private string _name;
		private int _level;
		private string _skillID;
		private EffectList _myEffects;		

		public Skill(string name, string skillID, int level)
		{
			_name = name;
			_level = level;
			_skillID = skillID;
		}

		public string Name
		{
			get { return _name; }
		}

		public int Level 
		{
			get { return _level; }
			set { _level = value; }
		}

		public string SkillID
		{
			get { return _skillID; }
		}

		/// <summary>
		/// Cached after the first call; a later Level change does not rebuild the list.
		/// </summary>
		public EffectList GetEffects() 
		{
			if (_myEffects == null) 
			{
				_myEffects = EffectManager.GetEffects(this);
			}

			return _myEffects;
		}


	}
}
