/*
 * Reads a colon-separated student list from a text file, turns each line into a Student element
 * under a Students root, and saves the tree as indented XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace XMLData
{
    class Program
    {

        static void Main(string[] args)
        {
            FileInfo file = new FileInfo(@"d:\stud.txt");
            XElement xml = new XElement("Students");
            using (StreamReader reader = file.OpenText())
            {
                reader.ReadLine(); //skipping the first comments line
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Empty fields are dropped before indexing, so a blank field shifts every
                    // later token left and the fixed indexes below pick the wrong values.
                    string[] tokens = line.Split(new char[] { ':' },
                        StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()).ToArray();

                    string nameSurname = tokens[2];
                    // The name field is split as surname, comma, first name; a name without a
                    // comma throws at nameSurnameTokens[1].
                    string[] nameSurnameTokens = nameSurname.Split(new char[] { ',' });

                    // Gender is "male" only for the exact token "1"; any other value becomes
                    // "female".
                    XElement student = new XElement("Student",
                        new XAttribute("Name", nameSurnameTokens[1].Trim()),
                        new XAttribute("Surname", nameSurnameTokens[0].Trim()),
                        new XAttribute("UCO", tokens[1]),
                        new XAttribute("Study", tokens[4]),
                        new XAttribute("GroupNumber", tokens[5]),
                        new XAttribute("Gender", tokens[6].Equals("1") ? "male" : "female")
                        );

                    xml.Add(student);
                }
            }

            // Indent puts each Student element on its own line in the output.
            XmlWriterSettings xmlsets = new XmlWriterSettings() { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(@"d:\students.xml", xmlsets))
            {

                xml.WriteTo(writer);
            }
        }
    }
}
