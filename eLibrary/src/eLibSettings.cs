using System.Drawing;

namespace eLibrary
{
	/// <summary>
	/// Store user settings.
	/// </summary>
	public class eLibSettings
	{
		/// <summary>
		/// Set to true if the user wants no message boxes to be displayed at runtime.
		/// </summary>
		private bool silent;

		/// <summary>
		/// Perform automatic updates on everything.
		/// </summary>
		private bool autoUpdate = true;

		/// <summary>
		/// The header's background color in home view when not using skins.
		/// </summary>
		private Color headerColor = Color.Navy;

		/// <summary>
		/// The background color in home view when not using skins.
		/// </summary>
		private Color backgndColor = Color.White;

		/// <summary>
		/// The fore color (text colors) for home view when not using skins.
		/// </summary>
		private Color foreColor = Color.Black;

		/// <summary>
		/// The header's text color in home view when not using skins.
		/// </summary>
		private Color headerForeColor = Color.White;

		/// <summary>
		/// Defaults: silent mode is off so message boxes show, and automatic updates are on. The
		/// header is navy with white text, and the background is white with black text.
		/// </summary>
		public eLibSettings()
		{
		}

		/// <summary>
		/// Flag wether we are in silent mode or not.
		/// </summary>
		public bool SilentMode
		{
			get{ return this.silent;}
			// Setters store any value as given; nothing here validates or persists it.
			set{ this.silent = value;}
		}

		/// <summary>
		/// Flat whether to perform automatic updates or not.
		/// </summary>
		public bool AutomaticUpdates
		{
			get{ return this.autoUpdate;}
			set{ this.autoUpdate = value;}
		}

		/// <summary>
		/// The header color for html views.
		/// </summary>
		public Color HTMLHeaderBackColor
		{
			get{ return this.headerColor;}
			// Header back and fore colours are independent, so setting one does not adjust the
			// other to keep text readable.
			set{ this.headerColor = value;}
		}

		/// <summary>
		/// The background color for html views.
		/// </summary>
		public Color HTMLBackgroundColor
		{
			get{ return this.backgndColor;}
			set{ this.backgndColor = value;}
		}

		/// <summary>
		/// The fore color (text color) for html views.
		/// </summary>
		public Color HTMLForeColor
		{
			get{ return this.foreColor;}
			set{ this.foreColor = value;}
		}

		/// <summary>
		/// The header's text color for html views.
		/// </summary>
		public Color HTMLHeaderForeColor
		{
			get{ return this.headerForeColor;}
			set{ this.headerForeColor = value;}
		}
	}
}
