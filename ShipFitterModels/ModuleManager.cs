/*
 * Loads three XML documents once, from the base class's dataDir, and answers lookups on them:
 * slot-bearing module groups, child market groups, modules in a market group, and a name search.
 * Module also reads allModules directly to load its values. Every method is static.
 */
using System;
using System.Collections;
using System.Xml;

namespace ShipFitterModels
{
	public class ModuleManager : ShipFitterBaseClass
	{

		internal	static	XmlDocument	allModules;
		internal	static	XmlDocument moduleGroups;
		internal	static	XmlDocument marketGroups;

		/// <summary>
		/// Runs once before the first static use. A missing or malformed file makes the type fail
		/// to initialize, so every later use of the type fails as well.
		/// </summary>
		static ModuleManager()
		{
			allModules = new XmlDocument();
			allModules.Load(dataDir+"Modules.xml");
			moduleGroups = new XmlDocument();
			moduleGroups.Load(dataDir+"ModuleGroups.xml");
			marketGroups = new System.Xml.XmlDocument();
			marketGroups.Load(dataDir+"MarketGroups.xml");
		}

		public ModuleManager()
		{
		}

		public static ArrayList GetModuleGroups()
		{
			// Groups whose SlotSize is "Nil" are left out, and names come back in document order.
			XmlNodeList nodes = moduleGroups.SelectNodes("//EveItemGroup[SlotSize!=\"Nil\"]");
			ArrayList groupNames = new ArrayList(nodes.Count);
			foreach(XmlNode node in nodes)
			{
				groupNames.Add(ShipFitterBaseClass.GetNamedChild(node, "GroupName").InnerText);
			}

			return groupNames;
		}

		public static ArrayList GetMarketGroups(string parentGroupName)
		{
			// Finds the parent by name, then its children by ParentID, and returns the child names
			// sorted.
			XmlNode node = marketGroups.SelectSingleNode("//MarketGroup[GroupName=\""+parentGroupName+"\"]");
			if(node == null)
				throw new System.ApplicationException("No group with name "+parentGroupName);
			string groupID = ShipFitterBaseClass.GetNamedChild(node, "GroupID").InnerText;
			XmlNodeList nodes = marketGroups.SelectNodes("//MarketGroup[ParentID="+groupID+"]");
			ArrayList innerGroupNames = new ArrayList(nodes.Count);
			foreach(XmlNode innerNode in nodes)
			{
				innerGroupNames.Add(ShipFitterBaseClass.GetNamedChild(innerNode, "GroupName").InnerText);
			}
			innerGroupNames.Sort();

			return innerGroupNames;
		}

		private static string GetMarketIDFromName(string groupName)
		{
			XmlNode node = marketGroups.SelectSingleNode("//MarketGroup[GroupName=\""+groupName+"\"]");
			if(node!=null)
				return ShipFitterBaseClass.GetNamedChild(node, "GroupID").InnerText;
			else
				return null;
		}

		private static string GetModuleIDFromName(string itemName)
		{
			XmlNode node = allModules.SelectSingleNode("//EveItem[ItemName=\""+itemName+"\"]");
			if(node!=null)
				return ShipFitterBaseClass.GetNamedChild(node, "TypeID").InnerText;
			else
				return null;
		}

		public static ArrayList GetModulesForGroup(string groupName)
		{
			return GetModulesForGroup(groupName, "");
		}

		public static ArrayList GetModulesForGroup(string groupName, string parentGroupName)
		{
			string groupID;
			// With no parent, the first market group of that name anywhere is used. With a parent,
			// the search covers only that parent's children, which tells apart groups sharing a
			// name under different parents.
			if(parentGroupName == null | parentGroupName == "")
			{
				groupID = GetMarketIDFromName(groupName);
			}
			else
			{
				string marketID = GetMarketIDFromName(parentGroupName);
				XmlNode node = null;
				if(marketID != null)
					node = marketGroups.SelectSingleNode("//MarketGroup[ParentID="+marketID+" and GroupName=\""+groupName+"\"]");
				if(node != null)
					groupID = ShipFitterBaseClass.GetNamedChild(node, "GroupID").InnerText;
				else
					groupID = null;
			}
			// An unknown parent and an unknown group both end up here.
			if(groupID == null)
				throw new System.ApplicationException("No group with name "+groupName);
			// Module names come back in document order, unsorted.
			XmlNodeList nodes = allModules.SelectNodes("//EveItem[MarketGroupID="+groupID+"]");
			ArrayList moduleNames = new ArrayList(nodes.Count);
			foreach(XmlNode node in nodes)
			{
				string name = ShipFitterBaseClass.GetNamedChild(node, "ItemName").InnerText;
				moduleNames.Add(name);
			}
			return moduleNames;
		}

		public static ArrayList SearchForModuleNames(string searchString)
		{
			XmlNodeList nodes = allModules.SelectNodes("//ItemName");
			ArrayList moduleNames = new ArrayList();
			foreach(XmlNode node in nodes)
			{
				// Case-insensitive substring match. An empty search string matches every name,
				// since IndexOf returns 0.
				if(node.InnerText.ToLower().IndexOf(searchString.ToLower()) > -1)
				{
					moduleNames.Add(node.InnerText);
				}
			}
			moduleNames.Sort();
			return moduleNames;
		}
	}
}
