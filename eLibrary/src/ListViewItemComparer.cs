using System;
using System.Collections;
using System.Windows.Forms;

namespace eLibrary
{
	/// <summary>
	/// Helper class in order to sort correctly Items buy size.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;
		private bool ascending = true;

		/// <summary>
		/// Create a comparer object sorting by column 0 an ascending fashion.
		/// </summary>
		public ListViewItemComparer()
		{
			this.col = 0;
		}

		/// <summary>
		/// Create a comparer object that will sort by the given column name.
		/// </summary>
		public ListViewItemComparer(int column, bool ascending)
		{
			this.col = column;
			this.ascending = ascending;
		}

		/// <summary>
		/// Compare function that chooses to take into account the file size: if the column is the file 
		/// size column, there is a different behavior to ensure correct sorting.
		/// </summary>
		public int Compare(Object x, Object y) 
		{ 
			//Special case: size column
			if(col == 2)
			{
				// Column 2 holds text of the form "<number> <unit>". For example, "1.5 MB" becomes
				// 1.5 × 1048576 = 1572864 bytes. The number is parsed with the current culture.
				String size1 = ((ListViewItem)x).SubItems[col].Text;
				String size2 = ((ListViewItem)y).SubItems[col].Text;

				long sizeN1 = 0;
				long sizeN2 = 0;

				String[] tokens1 = size1.Split(new char[]{' '});
				String[] tokens2 = size2.Split(new char[]{' '});

				//Anormal case, return default behavior:
				if(tokens1.Length != 2 || tokens2.Length != 2)
				{
					// Text that does not split into exactly two tokens compares as equal to
					// anything.
					return 0;
				}

				sizeN1 = (long)(float.Parse(tokens1[0]) * this.sizeLtoN(tokens1[1]));
				sizeN2 = (long)(float.Parse(tokens2[0]) * this.sizeLtoN(tokens2[1]));

				if(ascending)
				{
					if(sizeN1 < sizeN2)
						return -1;
					else if(sizeN1 == sizeN2)
						return 0;
					else 
						return 1;
				}

				if(sizeN1 < sizeN2)
					return 1;
				else if(sizeN1 == sizeN2)
					return 0;
				else 
					return -1;
			}
			
			//Normal comparison:
			if(ascending)
				return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text); 
			
			// Descending order maps the comparison to 1, 0 or -1 with the sign flipped.
			int retour = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text); 

			//Descending order of the comparison
			if(retour < 0)
				return 1;
			else if(retour == 0)
				return 0;
			else 
				return -1;
		} 

		/// <summary>
		/// Convert letters for sizes into the matching amount of bytes. Used for proper comparison.
		/// </summary>
		private long sizeLtoN(String s)
		{
			s = s.ToLower();

			if(s.Equals("ko") || s.Equals("kb"))
				return 1024;

			if(s.Equals("mo") || s.Equals("mb"))
				return 1048576;

			if(s.Equals("go") || s.Equals("gb"))
				return 1073741824;

			if(s.Equals("o") || s.Equals("b"))
				return 1;

			// Units are matched case-insensitively. Any other unit gives 0, so that item sorts as
			// zero bytes.
			return 0;
		}
	}
}
