/*
 * Support for the tests: a writer for pilot sheets, and reflection helpers that reach the form's
 * and the fitting's non-public fields and handlers. It also holds a front end that counts update
 * calls. Tests run one at a time because several of them write into the same characters and
 * fittings directories.
 */
using System.IO;
using System.Reflection;
using ShipFitterModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Front end that only counts the fitting's calls.</summary>
public class CountingFrontEnd : IShipFitterFrontEnd
{
	public int Updates;

	public void UpdateFrontEnd()
	{
		Updates++;
	}
}

public static class Helpers
{
	/// <summary>Writes a pilot sheet into CharDir; skills are typeName, typeID, level triples.</summary>
	public static string WritePilotSheet(string fileName, string name, params object[] skills)
	{
		string xml = "<?xml version=\"1.0\"?><charactersheet><characters><character name=\"" + name + "\" characterID=\"90000001\"><skills>";
		// Arguments are read three at a time as name, ID and level.
		for(int i = 0; i < skills.Length; i += 3)
		{
			xml += "<skill typeName=\"" + skills[i] + "\" typeID=\"" + skills[i + 1] + "\"><level>" + skills[i + 2] + "</level></skill>";
		}
		xml += "</skills></character></characters></charactersheet>";
		Directory.CreateDirectory("characters");
		File.WriteAllText(Path.Combine("characters", fileName), xml);
		return fileName;
	}

	public static T Get<T>(object target, string field)
	{
		// Only non-public instance fields of the target's runtime type are looked up.
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
	}

	public static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
	}
}
