/*
 * Builds request URLs for the Amazon product web service. A static table maps locale codes to the
 * service base URL. Each instance keeps a locale, a subscription id, an optional associate tag and
 * a dictionary of query properties, and toString joins them all into one query string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace eLibrary
{
    public class ECSHelper
    {
        /// <summary>
        /// Keys are upper-case codes, and toString throws KeyNotFoundException for a locale missing
        /// from this table.
        /// </summary>
        private static Dictionary<string, string> _baseURL =
                                new Dictionary<string, string>();
        static ECSHelper()
        {
            string prefix = "http://webservices.amazon.";
            string suffix = "/onca/xml?Service=AWSECommerceService";

            // create base URLs for requests
            _baseURL.Add("US", prefix + "com" + suffix);
            _baseURL.Add("UK", prefix + "co.uk" + suffix);
            _baseURL.Add("DE", prefix + "de" + suffix);
            _baseURL.Add("JP", prefix + "co.jp" + suffix);
            _baseURL.Add("CA", prefix + "ca" + suffix);
            _baseURL.Add("FR", prefix + "fr" + suffix);
        }

        private string _locale;
        private string _subID;
        private string _assocTag = Program.AssociateTag;
        private Dictionary<string, string> _properties =
                                            new Dictionary<string, string>();

        // constructor
        public ECSHelper(string subID, string assocTag, string locale)
        {
            // Upper-cased so that "us" matches the "US" key.
            _locale = locale.ToUpper();
            _subID = Program.AmazonID;
            assocTag = Program.AssociateTag;
        }

        public void clear()
        {
            _properties.Clear();
        }

        public string getLocale()
        {
            return _locale;
        }

        public string getProperty(string name)
        {
            // Throws KeyNotFoundException for a name that was never set.
            return _properties[name];
        }

        public void setLocale(string locale)
        {
            _locale = locale.ToUpper();
        }

        public void setProperty(string name, string value)
        {
            // A null or empty value removes the name. Otherwise Add throws ArgumentException if
            // the name is already set.
            if (value == null || value.Length == 0)
            { _properties.Remove(name); return; }
            _properties.Add(name, value);
        }

        /// <summary>
        /// Values are appended as given, without escaping, so callers escape them first. Properties
        /// follow the dictionary's enumeration order.
        /// </summary>
        public string toString()
        {
            StringBuilder strBldr = new StringBuilder();

            // append base URL
            strBldr.Append(_baseURL[_locale]);

            // append subscription id
            strBldr.Append("&SubscriptionId=");
            strBldr.Append(_subID);

            // append associate tag, if any
            if (_assocTag != null)
            {
                strBldr.Append("&AssociateTag=");
                strBldr.Append(_assocTag);
            }

            // append all other properties
            foreach (string key in _properties.Keys)
            {
                string name = key;
                string value = _properties[name];
                strBldr.Append('&');
                strBldr.Append(name);
                strBldr.Append('=');
                strBldr.Append(value);
            }

            // return URL
            return strBldr.ToString();
        }
    }
}
