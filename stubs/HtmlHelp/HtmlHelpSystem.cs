// Stands in for the HtmlHelp library (HtmlHelpSystem, TableOfContents, TOCItem): only the members
// CHMEbook uses. The CHM is read through Debian's libchm1 and the contents come from its .hhc sitemap.
using System;
using System.Collections;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace HtmlHelp
{
	public class TOCItem
	{
		public string Name = "";
		public ArrayList Children = new ArrayList();
	}

	public class TableOfContents
	{
		public ArrayList TOC = new ArrayList();
	}

	public class HtmlHelpSystem
	{
		private TableOfContents toc = new TableOfContents();

		public TableOfContents TableOfContents { get { return toc; } }

		public bool HasTableOfContents { get { return toc.TOC.Count > 0; } }

		/// <summary>Opens a CHM and reads its table of contents; throws when the file is not a CHM.</summary>
		public void OpenFile(string file)
		{
			IntPtr h = ChmLib.chm_open(file);
			if (h == IntPtr.Zero)
				throw new ArgumentException(file + " is not a CHM file.");
			try
			{
				string hhc = ContentsFileName(h);
				toc = new TableOfContents();
				if (hhc != null)
					Parse(ChmLib.Read(h, hhc), toc.TOC);
			}
			finally
			{
				ChmLib.chm_close(h);
			}
		}

		public void CloseAllFiles()
		{
			toc = new TableOfContents();
		}

		// The contents file is named in #SYSTEM (record code 0); else the first *.hhc object.
		private static string ContentsFileName(IntPtr h)
		{
			byte[] sys = ChmLib.Read(h, "/#SYSTEM");
			for (int i = 4; sys != null && i + 4 <= sys.Length; )
			{
				int code = BitConverter.ToUInt16(sys, i), len = BitConverter.ToUInt16(sys, i + 2);
				if (code == 0 && len > 1 && i + 4 + len <= sys.Length)
				{
					string name = "/" + Encoding.UTF8.GetString(sys, i + 4, len).TrimEnd('\0');
					if (ChmLib.Read(h, name) != null)
						return name;
				}
				i += 4 + len;
			}
			string found = null;
			ChmLib.chm_enumerate(h, ChmLib.CHM_ENUMERATE_NORMAL, (IntPtr f, ref ChmLib.ChmUnitInfo ui, IntPtr c) =>
			{
				string path = ui.Path;
				if (!path.EndsWith(".hhc", StringComparison.OrdinalIgnoreCase))
					return 1;
				found = path;
				return 2;
			}, IntPtr.Zero);
			return found;
		}

		private static readonly Regex Tags = new Regex(
			@"<(/?)(ul|object)\b[^>]*>|<param\b(?=[^>]*\bname\s*=\s*[""']?name[""'\s>])[^>]*\bvalue\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]*))[^>]*>",
			RegexOptions.IgnoreCase);

		// Nested <UL> lists are children of the item before them; each sitemap <OBJECT> with a
		// Name param is one item, in file order.
		private static void Parse(byte[] data, ArrayList top)
		{
			string html = Encoding.UTF8.GetString(data);
			Stack lists = new Stack();
			ArrayList current = top;
			TOCItem last = null, inObject = null;
			bool started = false;
			foreach (Match m in Tags.Matches(html))
			{
				string tag = m.Groups[2].Value.ToLowerInvariant();
				bool close = m.Groups[1].Value == "/";
				if (tag == "ul" && !close)
				{
					if (started)
					{
						lists.Push(current);
						current = last != null ? last.Children : current;
					}
					started = true;
					last = null;
				}
				else if (tag == "ul")
				{
					if (lists.Count > 0)
						current = (ArrayList)lists.Pop();
					last = null;
				}
				else if (tag == "object" && !close)
					inObject = new TOCItem();
				else if (tag == "object")
				{
					if (inObject != null && inObject.Name.Length > 0)
					{
						current.Add(inObject);
						last = inObject;
					}
					inObject = null;
				}
				else if (inObject != null)
					inObject.Name = WebUtility.HtmlDecode(m.Groups[3].Value + m.Groups[4].Value + m.Groups[5].Value);
			}
		}
	}

	internal static class ChmLib
	{
		public const int CHM_ENUMERATE_NORMAL = 1;

		// struct chmUnitInfo from chm_lib.h: two 64-bit values, two ints, char path[513].
		[StructLayout(LayoutKind.Sequential)]
		public struct ChmUnitInfo
		{
			public ulong start;
			public ulong length;
			public int space;
			public int flags;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 513)]
			public byte[] path;

			public string Path
			{
				get
				{
					int n = Array.IndexOf(path, (byte)0);
					return Encoding.UTF8.GetString(path, 0, n < 0 ? path.Length : n);
				}
			}
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int Enumerator(IntPtr h, ref ChmUnitInfo ui, IntPtr context);

		[DllImport("libchm.so.1", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr chm_open(string filename);

		[DllImport("libchm.so.1", CallingConvention = CallingConvention.Cdecl)]
		public static extern void chm_close(IntPtr h);

		[DllImport("libchm.so.1", CallingConvention = CallingConvention.Cdecl)]
		public static extern int chm_resolve_object(IntPtr h, string objPath, ref ChmUnitInfo ui);

		[DllImport("libchm.so.1", CallingConvention = CallingConvention.Cdecl)]
		public static extern long chm_retrieve_object(IntPtr h, ref ChmUnitInfo ui, byte[] buf, ulong addr, long len);

		[DllImport("libchm.so.1", CallingConvention = CallingConvention.Cdecl)]
		public static extern int chm_enumerate(IntPtr h, int what, Enumerator e, IntPtr context);

		/// <summary>The whole object at path, or null when the CHM has none.</summary>
		public static byte[] Read(IntPtr h, string objPath)
		{
			ChmUnitInfo ui = new ChmUnitInfo();
			if (chm_resolve_object(h, objPath, ref ui) != 0)
				return null;
			byte[] buf = new byte[ui.length];
			long got = chm_retrieve_object(h, ref ui, buf, 0, (long)ui.length);
			if (got != (long)ui.length)
				throw new InvalidOperationException("Cannot read " + objPath + " from the CHM.");
			return buf;
		}
	}
}
