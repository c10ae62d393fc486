using System;
using System.Xml;
using System.Collections;

namespace ShipFitterModels
{
	/// <summary>Holds character specific data for a ShipFitter application</summary>
	public class Character : ShipFitterBaseClass
	{
		/// <summary>
		/// Set only by the pilot-sheet constructor; ShipFitting saves it as the character file and
		/// reloads the character from it.
		/// </summary>
		public string FileName;

		private EffectManager effMan = new EffectManager();

		private string _name;
		private string _charId;
		private ArrayList _skills;
		public EffectList _effects;

		/// <summary>
		/// Create a character from a name and an id.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="characterID"></param>
		public Character(string name, string characterID)
		{
			_name = name;
			_charId = characterID;
			Initialise(); 
		}

		/// <summary>
		/// Creates a new character using a pilot sheet (*.xml)
		/// </summary>
		/// <param name="characterFileName"></param>
		public Character(string characterFileName)
		{
			// Must run before loading, because every skill read from the sheet goes through
			// AddSkill into these lists.
			Initialise();

			XmlDocument xDoc = new XmlDocument();
			// The path is plain concatenation, so the CharDir setting must end with a directory
			// separator.
			xDoc.Load(charDir + characterFileName);
			LoadCharFromXmlDoc(xDoc);
			FileName = characterFileName;
		}

		/// <summary>
		/// Perform common initialisation across constructors..
		/// </summary>
		private void Initialise()
		{
			_skills = new ArrayList();
			_effects = new EffectList();
		}
		
		/// <summary>
		/// Loads all character data from an Xml Document (typically loaded from pilot sheet)
		/// </summary>
		/// <param name="doc"></param>
		private void LoadCharFromXmlDoc(XmlDocument doc)
		{
			// Check that character has been selected..
			XmlNodeList charNodes = doc.SelectNodes("//character");
			XmlNode selectedCharacter = null;
			// Keeps the last <character> element that has children; empty ones are ignored.
			foreach(XmlNode node in charNodes)
			{
				if(node.HasChildNodes)
				{
					selectedCharacter = node;
				}
			}
			
			// Check a character has been found..
			if(selectedCharacter == null)
				throw new System.ApplicationException("Unable to find a character in character file.");

			// Load Character
			foreach(XmlAttribute i in selectedCharacter.Attributes)
			{
				switch(i.Name)
				{
					case "name":
						_name = i.InnerText;
						break;
					case "characterID":
						_charId = i.InnerText;
						break;
				}
			}

			// Find all skill nodes
			XmlNodeList skillNodes = doc.SelectNodes("//skill");
			// Every <skill> element in the document is read, not only those under the selected
			// character.
			foreach(XmlNode x in skillNodes)
			{
				// Stays 0 when the skill has no <level> child.
				int skillLevel = 0;
				// Collect relevant info..
				string skillName = x.Attributes["typeName"].InnerText;
				// A skill element without typeName or typeID throws a NullReferenceException here.
				string skillId = x.Attributes["typeID"].InnerText;

				// Fetch the Child Nodes of the current skill node..
				XmlNodeList childNodes = x.ChildNodes;

				// Search through children to find skill level node..
				foreach(XmlNode i in childNodes)
				{
					// If several level children exist the last one wins; non-numeric text makes
					// int.Parse throw.
					if(i.Name == "level")
						skillLevel = int.Parse(i.InnerText);
				}

				Skill skill = new Skill(skillName,skillId,skillLevel);
				AddSkill(skill);
			}
		}

		#region Public Methods

		/// <summary>
		/// Returns character's name
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Returns character's ID (for CCP references)
		/// </summary>
		public string CharacterID
		{
			get { return _charId; }
		}

		/// <summary>
		/// Adds a skill to the character's skill list.
		/// </summary>
		/// <param name="skill">Skill to add to character.</param>
		public void AddSkill(Skill skill)
		{
			// Add skill
			_skills.Add(skill);
			
			// Find character effects due to new skill..
			EffectList charEffects = skill.GetEffects();
			
			// If effects found, add effects to character effect list..
			if(charEffects!=null)
				AddEffects(charEffects);
		}
		
		/// <summary>
		/// Returns all skills currently known by character.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetSkills()
		{
			// This is the internal list; adding to it directly skips the effect bookkeeping in
			// AddSkill.
			return _skills;
		}

		/// <summary>
		/// Adds effects to character's effect list
		/// </summary>
		/// <param name="effects"></param>
		private void AddEffects(EffectList effects)
		{
			// Effects only accumulate; a skill added twice contributes its effects twice.
			_effects.AddRange(effects);
		}

		/// <summary>
		/// Returns character's complete effect list
		/// </summary>
		/// <returns></returns>
		public EffectList GetAllEffects()
		{
			return _effects;
		}

		#endregion
	}
}
