/*
 * Creates the default tag tree file once, in the current working directory, and holds the names
 * shared with the tag editor. The file is written only when it is missing, so a tree saved by the
 * configure form is never replaced. Each element under root is a tag, and nested elements are its
 * subtags. This is the same shape that the configure form writes on save.
 */
using System.IO;

namespace eLibrary.Data_Modules
{
    class TagsDal
    {
        /// <summary>
        /// The configure form refuses to add children to a top-level node with this name. Its
        /// designer also gives the untagged placeholder node this same name.
        /// </summary>
        public const string UNTAGGED = "---";
        public const string ALLITEMS = "All";
        /// <summary>
        /// This is a relative path, so it resolves against the process's current directory at the
        /// time of the call.
        /// </summary>
        public const string MyTagsFile = "TagsTree.xml";

        public static void CreateFirstTimeXmlTags()
        {
            if (!File.Exists(MyTagsFile))
            {
                StreamWriter sw = File.CreateText(MyTagsFile);

                // Element names double as tag names, so they must be valid XML names with no
                // spaces. Underscores stand in for spaces here.
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                sw.WriteLine("<root>");

                // Science
                sw.WriteLine("<Science>");
                sw.WriteLine("\t<Mathematics></Mathematics>");
                sw.WriteLine("\t<Physics></Physics>");
                sw.WriteLine("\t<Chimestry></Chimestry>");
                sw.WriteLine("\t<Biology></Biology>");
                sw.WriteLine("</Science>");

                //Computers
                sw.WriteLine("<Computers>");
                sw.WriteLine("\t<Administration></Administration>");
                sw.WriteLine("\t<Windows></Windows>");
                sw.WriteLine("\t<Linux></Linux>");
                sw.WriteLine("\t<Programming></Programming>");
                sw.WriteLine("</Computers>");

                //Economics
                sw.WriteLine("<Economics></Economics>");

                //House Hold
                sw.WriteLine("<House_Hold></House_Hold>");

                //Hobbies
                sw.WriteLine("<Hobbies>");
                sw.WriteLine("\t<Fishing></Fishing>");
                sw.WriteLine("\t<Art></Art>");
                sw.WriteLine("</Hobbies>");

                //Study
                sw.WriteLine("<Study>");
                sw.WriteLine("\t<Study_Skills></Study_Skills>");
                sw.WriteLine("\t<Year_1>");
                sw.WriteLine("\t\t<Course_A></Course_A>");
                sw.WriteLine("\t\t<Course_B></Course_B>");
                sw.WriteLine("\t</Year_1>");
                sw.WriteLine("</Study>");

                sw.WriteLine("</root>");

                // Closing flushes the buffered text. Until then, the file may exist but be empty
                // or cut short.
                sw.Close();
            }
        }
    }
}
