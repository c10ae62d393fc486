using System;
using System.Collections;

namespace ShipFitterModels
{
	/// <summary>
	/// Wraps an untyped ArrayList, so Add, Insert and the indexer accept any object. The lookups,
	/// filters and ApplyAllEffects cast every entry to Effect and throw InvalidCastException on
	/// anything else.
	/// </summary>
	public class EffectList : IList
	{
		private ArrayList _effects;

		public EffectList()
		{
			_effects = new ArrayList();
		}

		/// <summary>
		/// Returns the first exact, case-sensitive name match, or null when none exists.
		/// </summary>
		public Effect GetEffect(string effectName)
		{
			foreach(Effect e in _effects)
			{
				if(e.Name == effectName)
				{
					return e;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a copy of complete list of effects
		/// </summary>
		/// <returns></returns>
		public EffectList GetAllEffects()
		{
			// Shallow copy: the new list shares the same Effect instances.
			EffectList returnEffects = new EffectList();
			returnEffects.AddRange(this);
			return returnEffects;
		}

		/// <summary>
		/// Returns effects with a given effect name
		/// </summary>
		/// <param name="effectName">Name of Effect</param>
		/// <returns>List of All Effects matching effectName</returns>
		public EffectList GetAllEffects(string effectName)
		{
			EffectList returnEffects = new EffectList();
			foreach(Effect e in _effects)
			{
				if(e.Name == effectName)
				{
					returnEffects.Add(e);
				}
			}
			return returnEffects;
		}

		/// <summary>
		/// Returns effects with a given effect name and type
		/// </summary>
		/// <param name="effectName">Name of Effect</param>
		/// <param name="effectType">Type of Effect</param>
		/// <returns>List of All Effects matching effectName and effectType</returns>
		public EffectList GetAllEffects(string effectName, string effectType)
		{
			EffectList returnEffects = new EffectList();
			foreach(Effect e in _effects)
			{
				// The non-short-circuit & evaluates every comparison. The result is the same as
				// with &&.
				if(e.Name == effectName & e.Type == effectType)
				{
					returnEffects.Add(e);
				}
			}
			return returnEffects;
		}

		/// <summary>
		/// Returns effects with a given effect name, type and target
		/// </summary>
		/// <param name="effectName">Name of Effect</param>
		/// <param name="effectType">Type of Effect</param>
		/// <param name="moduleGroupID">Module Target</param>
		/// <returns>List of All Effects matching effectName,effectType and moduleGroupID</returns>
		public EffectList GetAllEffects(string effectName, string effectType, string moduleGroupID)
		{
			EffectList returnEffects = new EffectList();
			foreach(Effect e in _effects)
			{
				if(e.Name == effectName & e.Type == effectType & e.Target == moduleGroupID)
				{
					returnEffects.Add(e);
				}
			}
			return returnEffects;
		}

		/// <summary>
		/// Returns effects with a given effect name, type and target
		/// </summary>
		/// <param name="effectName">Name of Effect</param>
		/// <param name="effectType">Type of Effect</param>
		/// <param name="marketGroupID">Module Market Group</param>
		/// <returns>List of All Effects matching effectName,effectType and marketGroupID</returns>
		public EffectList GetAllEffectsByMarketGroup(string effectName, string effectType, string marketGroupID)
		{
			EffectList returnEffects = new EffectList();
			foreach(Effect e in _effects)
			{
				if(e.Name == effectName & e.Type == effectType & e.TargetMarketGroup == marketGroupID)
				{
					returnEffects.Add(e);
				}
			}
			return returnEffects;
		}

		/// <summary>
		/// Effects run in list order, each result feeding the next, so order changes the outcome.
		/// Starting at 100, Increase 10 then Multiplier 2 gives 220, while the reverse gives 210.
		/// </summary>
		public double ApplyAllEffects(double target)
		{
			foreach(Effect e in _effects)
			{
				target = e.ApplyEffect(target);
			}
			return target;
		}

		public double ApplyAllEffects(double target, Module targetModule)
		{
			foreach(Effect e in _effects)
			{
				target = e.ApplyEffect(target,targetModule);
			}
			return target;
		}

		/// <summary>
		/// Each effect removes only its first occurrence, found by Equals. Passing this same list
		/// modifies it while it is being enumerated, which throws.
		/// </summary>
		public void RemoveEffects(EffectList effects)
		{
			foreach(Effect e in effects)
			{
				_effects.Remove(e);
			}
		}

		#region IList Members

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public object this[int index]
		{
			get
			{
				return _effects[index];
			}
			set
			{
				_effects[index] = value;
			}
		}

		public void RemoveAt(int index)
		{
			_effects.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
			_effects.Insert(index,value);
		}

		public void Remove(object value)
		{
			_effects.Remove(value);
		}

		public bool Contains(object value)
		{
			return _effects.Contains(value);
		}

		public void Clear()
		{
			_effects.Clear();
		}

		public int IndexOf(object value)
		{
			return _effects.IndexOf(value);
		}

		public int Add(object value)
		{
			return _effects.Add(value);
		}

		/// <summary>
		/// A null list is ignored rather than raising an exception.
		/// </summary>
		public void AddRange(EffectList effectList)
		{
			if(effectList != null)
				_effects.AddRange(effectList);
		}

		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region ICollection Members

		public bool IsSynchronized
		{
			get
			{
				return _effects.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return _effects.Count;
			}
		}

		public void CopyTo(Array array, int index)
		{
			_effects.CopyTo(array,index);
		}

		public object SyncRoot
		{
			get
			{
				return _effects.SyncRoot;
			}
		}
 
		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _effects.GetEnumerator();
		}

		#endregion

	}
}
