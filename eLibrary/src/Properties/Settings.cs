/*
 * Typed access to the user's stored settings: each property reads and writes the entry of its own
 * name through the base indexer, cast to its type, with the default text in its attribute used
 * when nothing is saved; one shared instance is reached through Default.
 */
using System.Configuration;
using System.Drawing;

namespace eLibrary.Properties
{
    /// <summary>
    /// The user's settings, kept between runs by Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance for use from several threads; Default hands back this
        /// same object every time.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting still at its default as an empty value, which reads back as
        /// another value (an empty colour); setting each one to itself first writes it as it is.
        /// </summary>
        public override void Save()
        {
            // Goes over every property the class declares, assigning each its current value,
            // including any still at its default.
            foreach (SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }

        /// <summary>
        /// Each key string must equal its property's name; the default text, here width and height,
        /// is converted to a Size when no saved value exists.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("800, 600")]
        public Size FrameSize
        {
            get { return (Size)this["FrameSize"]; }
            set { this["FrameSize"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Point FramePosition
        {
            get { return (Point)this["FramePosition"]; }
            set { this["FramePosition"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FrameMaximized
        {
            get { return (bool)this["FrameMaximized"]; }
            set { this["FrameMaximized"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool VerticalLayout
        {
            get { return (bool)this["VerticalLayout"]; }
            set { this["VerticalLayout"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutomaticUpdate
        {
            get { return (bool)this["AutomaticUpdate"]; }
            set { this["AutomaticUpdate"] = value; }
        }

        /// <summary>
        /// Colour defaults are known colour names, converted to Color values when read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Navy")]
        public Color HTMLHeaderBackgroundColor
        {
            get { return (Color)this["HTMLHeaderBackgroundColor"]; }
            set { this["HTMLHeaderBackgroundColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("White")]
        public Color HTMLBackgroundColor
        {
            get { return (Color)this["HTMLBackgroundColor"]; }
            set { this["HTMLBackgroundColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Black")]
        public Color HTMLForeColor
        {
            get { return (Color)this["HTMLForeColor"]; }
            set { this["HTMLForeColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("White")]
        public Color HTMLHeaderForeColor
        {
            get { return (Color)this["HTMLHeaderForeColor"]; }
            set { this["HTMLHeaderForeColor"] = value; }
        }
    }
}
