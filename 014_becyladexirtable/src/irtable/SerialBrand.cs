/*
 * Pairs a brand name with its serial types keyed by string; the SortedList keeps those types in
 * key order, and ToString returns the name.
 */
using System;
using System.Collections.Generic;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.irtable
{
	public class SerialBrand
	{
		public string mName;
		public SortedList<string, SerialType> mTypes = new SortedList<string, SerialType>();

		public SerialBrand(String name)
		{
			this.mName = name;
		}


		public override string ToString()
		{
			return this.mName;
		}
	}
}
