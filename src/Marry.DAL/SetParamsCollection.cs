/*
 * A typed ArrayList of SetParameter items whose text form is the SET clause that the Update
 * overloads splice into UPDATE statements.
 */
using System.Collections;

namespace Marry.DAL
{
	public class SetParamsCollection : System.Collections.ArrayList
	{
		public SetParamsCollection()
		{
		}
		
		public int Add(SetParameter  value)
		{
			return base.Add(value);
		}

		public void Remove(SetParameter value)
		{
			base.Remove(value);
		}

		public SetParameter this[int index]
		{
			get
			{
				return (SetParameter)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
		
		/// <summary>
		/// Two items rendering as a and b give " SET a,b". An empty collection gives an empty
		/// string, so no SET clause is added.
		/// </summary>
		public override string ToString()
		{
			string ret = "";
			if (this.Count > 0) {ret = " SET ";}
            for (int i = 0; i < this.Count; i++)
            {
                ret += this[i].ToString();
                if (i < this.Count - 1) { ret += ","; }
            }
            return ret;
		}
	}
}
