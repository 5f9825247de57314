/*
 * Holds a tag label, empty unless set through the constructor or the setter.
 */
using DataObjects;

namespace DataObjects
{
    public class DbTag
    {
        string _label = string.Empty;
        public DbTag(){ }
        public DbTag(string Label) { _label = Label; }

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }
    }
}
