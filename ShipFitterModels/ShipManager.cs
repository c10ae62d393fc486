using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace ShipFitterModels
{
	/// <summary>Manages collection of ship information. Responsible for conjuring Ship objects.</summary>
	public class ShipManager : ShipFitterBaseClass
	{
		internal static XmlDocument shipDoc;

		/// <summary>
		/// Runs once, on first use of ShipManager. If Ships.xml fails to load here, every later
		/// ShipManager call throws.
		/// </summary>
		static ShipManager() 
		{
			// load ship database
			shipDoc = new XmlDocument();
			shipDoc.Load(dataDir  + "Ships.xml");
		}

		/// <summary>
		/// Returns a collection of all available ships.
		/// </summary>
		/// <returns>Collection of names of ships.</returns>
		public static ArrayList GetShipNames() 
		{
			// "All" turns off both filters, so this selects every ship element.
			return GetShipNames("All", "All");
		}
	
		/// <summary>
		/// Returns a collection of available ships of a certain race and class.
		/// </summary>
		/// <remarks>
		/// "All" matches any value.
		/// </remarks>
		/// <param name="shipRace">ship race</param>
		/// <param name="shipClass">ship class</param>
		/// <returns>Collection of names of ships.</returns>
		public static ArrayList GetShipNames(string shipRace, string shipClass) 
		{
			string xPath = "//ship";

			if (shipRace != "All" & shipClass != "All") 
			{
				// Values go through XPathLiteral so quotes inside names cannot break the
				// expression.
				xPath = xPath + "[race=" + XPathLiteral(shipRace) + " and class=" + XPathLiteral(shipClass) + "]";
			} 
			else if (shipRace != "All") 
			{
				xPath = xPath + "[race=" + XPathLiteral(shipRace) + "]";
			}
			else if (shipClass != "All") 
			{
				xPath = xPath + "[class=" + XPathLiteral(shipClass) + "]";
			}

			XmlNodeList shipNodes;
			ArrayList shipNames;
			shipNodes = shipDoc.SelectNodes(xPath); 

			shipNames = new ArrayList(shipNodes.Count);

			foreach (XmlNode thisNode in shipNodes) 
			{
				shipNames.Add(ShipFitterBaseClass.GetNamedChild(thisNode, "name").InnerText);
			}
		
			return shipNames;
		}

		/// <summary>
		/// Loads a ship by its name. Returns the Ship.
		/// </summary>
		/// <param name="shipName">name of the ship</param>
		/// <returns>Ship object matching provided name.</returns>
		public static Ship LoadShipByName(string shipName) 
		{
			// If names repeat, only the first match in document order is returned.
			XmlNode shipNode = shipDoc.SelectSingleNode("//ship[name=" + XPathLiteral(shipName) + "]");

			if (shipNode == null) 
			{
				throw new ApplicationException("No ship with name " + shipName);
			}

			// deserialise the ship from the node's xml
			XmlSerializer s = new XmlSerializer(typeof(Ship));
			// The ship element's own XML is deserialised as a standalone document.
			Ship thisShip = (Ship)s.Deserialize(new StringReader(shipNode.OuterXml));

			return thisShip;
		}

		private static string XPathLiteral(string value) 
		{
			// Null is quoted as an empty literal.
			if (value == null) 
			{
				value = "";
			}

			// XPath 1.0 literals have no escapes, so the delimiter must be a quote type the value
			// lacks.
			if (value.IndexOf('"') < 0) 
			{
				return "\"" + value + "\"";
			}

			if (value.IndexOf('\'') < 0) 
			{
				return "'" + value + "'";
			}

			// When both quote types are present, split on double quotes, e.g. a"b'c becomes
			// concat("a", '"', "b'c").
			return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
		}

	}

}
