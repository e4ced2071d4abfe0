/*
 * Runs the XMLData program on a file of colon-separated student lines and checks the XML file it
 * writes. It also checks that a line with too few fields throws and leaves the input file closed.
 * The field initialisers and the constructor give each test its own empty working directory, and
 * Dispose restores the old directory and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program reads d:\stud.txt and writes d:\students.xml; under Mono on Linux each names a
    /// file in the current directory, which each test sets to a fresh folder.
    /// </summary>
    [Collection("Console")]
    public class XMLDataTests : IDisposable
    {
        /// <summary>
        /// The assembly is loaded by name, so XMLData must be resolvable from the test run.
        /// </summary>
        static readonly Assembly Program = Assembly.Load("XMLData");
        readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A random folder name under the temp path keeps runs from sharing or overwriting each
        /// other's files.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public XMLDataTests()
        {
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WritesOneStudentElementPerLine()
        {
            // The # header is not expected as a record; name and surname around the comma come out
            // trimmed, gender 1 is expected as male and both 0 and 2 as female.
            File.WriteAllLines(@"d:\stud.txt", new[] {
                "# id:uco:surname, name:semester:study:group:gender",
                "1:410001: Novak , Jan :3:Informatics:1:1",
                "2:410002:Svobodova,Eva:3:Informatics:2:0",
                "3:430004:Pospisilova, Klara:1:Physics:1:2",
            });
            EntryPoint.Run(Program);

            var xml = XElement.Load(@"d:\students.xml");
            Assert.Equal("Students", xml.Name.LocalName);
            var attributes = new[] { "Name", "Surname", "UCO", "Study", "GroupNumber", "Gender" };
            Assert.Equal(new[] {
                "Jan Novak 410001 Informatics 1 male",
                "Eva Svobodova 410002 Informatics 2 female",
                "Klara Pospisilova 430004 Physics 1 female",
            }, xml.Elements("Student").Select(s => string.Join(" ", attributes.Select(a => (string)s.Attribute(a)))));
        }

        [Fact]
        public void ThrowsOnALineWithFewerThanSevenFieldsAndClosesTheInput()
        {
            File.WriteAllLines(@"d:\stud.txt", new[] { "# header", "1:410001:Novak, Jan:3:Informatics:1" });
            // Reflection invocation wraps the program's exception, so the IndexOutOfRangeException
            // is found as the inner exception.
            var thrown = Assert.Throws<TargetInvocationException>(() => EntryPoint.Run(Program));
            Assert.IsType<IndexOutOfRangeException>(thrown.InnerException);
            // Opening with FileShare.None succeeds only if no other handle to the file is still
            // open.
            File.Open(@"d:\stud.txt", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    }
}
