/*
 * Holds the restrictions attached to an effect and decides whether a module passes all of them;
 * Effect.ApplyEffect with a module returns the value unchanged when this check fails. The IList
 * members pass straight through to an untyped ArrayList.
 */
using System;
using System.Collections;
using System.Xml;

namespace ShipFitterModels
{
	/// <summary>
	/// Summary description for EffectRestrictionList.
	/// </summary>
	public class EffectRestrictionList : IList
	{
		private ArrayList _restrictions;

		public EffectRestrictionList()
		{
			_restrictions = new ArrayList();
		}

		/// <summary>
		/// Each child of the node is read as one restriction, in document order, and that order is
		/// the order MeetsRestrictions checks them in.
		/// </summary>
		public EffectRestrictionList(XmlNode restrictionListNode)
		{
			_restrictions = new ArrayList();
			foreach(XmlNode node in restrictionListNode.ChildNodes)
			{
				_restrictions.Add(new EffectRestriction(node));
			}
		}

		/// <summary>
		/// Stops at the first failing restriction, and an empty list passes every module; with "A
		/// GTE 2" then "B Equal 1", a module with A = 3 and B = 2 passes the first and fails on the
		/// second.
		/// </summary>
		public bool MeetsRestrictions(Module module)
		{
			foreach(EffectRestriction restriction in _restrictions)
			{
				if(!restriction.MeetsRestriction(module))
					return false;
			}
			return true;		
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
				return _restrictions[index];
			}
			set
			{
				_restrictions[index] = value;
			}
		}

		public void RemoveAt(int index)
		{
			_restrictions.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
			_restrictions.Insert(index,value);
		}

		public void Remove(object value)
		{
			_restrictions.Remove(value);
		}

		public bool Contains(object value)
		{
			return _restrictions.Contains(value);
		}

		public void Clear()
		{
			_restrictions.Clear();
		}

		public int IndexOf(object value)
		{
			return _restrictions.IndexOf(value);
		}

		/// <summary>
		/// Any object is accepted here, but MeetsRestrictions casts every item to
		/// EffectRestriction, so other types throw when checked.
		/// </summary>
		public int Add(object value)
		{
			return _restrictions.Add(value);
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
				return _restrictions.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return _restrictions.Count;
			}
		}

		public void CopyTo(Array array, int index)
		{
			_restrictions.CopyTo(array,index);
		}

		public object SyncRoot
		{
			get
			{
				return _restrictions.SyncRoot;
			}
		}
 
		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _restrictions.GetEnumerator();
		}

		#endregion
	}
}
