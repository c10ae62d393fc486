using System;
using System.Globalization;
using System.Xml;
using System.Diagnostics;
using System.Configuration;

namespace ShipFitterModels
{
	/// <summary>
	/// This Class should contain all common members/functions that are required by classes
	/// within this namespace.
	/// </summary>
	public class ShipFitterBaseClass
	{
		// String to hold data directory to load files from..
		protected static string dataDir = ConfigurationSettings.AppSettings["DataDir"];
		// String to hold directory to save fits to..
		protected static string saveDir = ConfigurationSettings.AppSettings["SaveDir"];
		// String to hold directory for character files..
		protected static string charDir = ConfigurationSettings.AppSettings["CharDir"];

		// TraceSwitch to control tracing
		protected static TraceSwitch ts =  new TraceSwitch("ShowTrace","Details what to trace");

		// NumberFormatInfo to read numbers with "." as the decimal separator, whatever the culture.
		protected static NumberFormatInfo nfi = new NumberFormatInfo();

		static ShipFitterBaseClass()
		{
			// Static field initialisers run before this body, so nfi already exists when the
			// separator is set.
			nfi.NumberDecimalSeparator = ".";
		}

		/// <summary>
		/// Returns the first child node in a given node that matches the name specified.
		/// </summary>
		/// <param name="parent">XmlNode to search</param>
		/// <param name="childNodeName">Name of child node to find</param>
		/// <returns>XmlNode</returns>
		protected static XmlNode GetNamedChild(XmlNode parent, string childNodeName)
		{
			// The name comparison is exact and case-sensitive, including any namespace prefix.
			foreach(XmlNode x in parent.ChildNodes)
			{
				if(x.Name == childNodeName)
				{
					return x;
				}
			}
			// Callers that read InnerText straight off the result throw a NullReferenceException
			// when the child is missing.
			return null;
		}
	}
}
