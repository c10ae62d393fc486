using System.Xml.Serialization;
using System.IO;

namespace ShipFitterModels
{
	/// <summary>
	/// Summary description for CharacterManager.
	/// </summary>
	public class CharacterManager
	{
		public CharacterManager()
		{
			// Empty constructor
		}

		/// <summary>
		/// Load character from a file
		/// </summary>
		/// <param name="pathToFile">Path to character file on disk</param>
		/// <returns>Instantiated character read from file</returns>
		public Character LoadCharacterFromFile(string pathToFile)
		{
			// The stream is opened read-only and released by the using block even if
			// deserialisation throws.
			using (FileStream fs = new FileStream(pathToFile,FileMode.Open,FileAccess.Read))
			{
				XmlSerializer xs = new XmlSerializer(typeof(Character));
				return (Character)xs.Deserialize(fs);
			}
		}
	}
}
