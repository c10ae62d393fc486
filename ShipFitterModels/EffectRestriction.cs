/*
 * Tests one module attribute, looked up by name, against a fixed value, and is built either from
 * an XML node with Name, Value and Type children or from plain arguments.
 */
using System;
using System.Xml;

namespace ShipFitterModels
{
	/// <summary>
	/// Summary description for EffectRestriction.
	/// </summary>
	public class EffectRestriction : ShipFitterBaseClass
	{
		private double _value;
		private string _name;
		private string _type;

		public EffectRestriction()
		{}

		public EffectRestriction(XmlNode effectRestrictionNode)
		{
			_name = GetNamedChild(effectRestrictionNode,"Name").InnerText;
			_value = double.Parse(GetNamedChild(effectRestrictionNode,"Value").InnerText,nfi);
			_type = GetNamedChild(effectRestrictionNode,"Type").InnerText;
		}

		public EffectRestriction(string name, double value, string type)
		{
			_name = name;
			_value = value;
			_type = type;
		}

		public bool MeetsRestriction(Module module)
		{
			double attributeValue = module.GetAttributeValue(_name);
			// Only "Equal" and "GTE" can pass; any other type, including the null left by the
			// parameterless constructor, fails the module.
			switch(_type)
			{
				case "Equal":
					return attributeValue == _value;
				case "GTE":
					return attributeValue >= _value;
				default :
					return false;
			}
		}
	}
}
