/*
 * Tests the Students program in two ways. StudentsTests runs the program on its embedded student
 * XML and checks each printed section against records filtered from that same XML. StudentTests
 * drives one Student directly to check the score limits, the grade bounds and reading from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Students;
using Xunit;

namespace Tests
{
    [Collection("Console")]
    public class StudentsTests
    {
        [Fact]
        public void PrintsStudentsByGenderAndStudyAndTheAverageScore()
        {
            var program = typeof(Student).Assembly;
            List<XElement> students;
            // Expected lines are built from the embedded students.xml resource, so the test
            // follows whatever records it holds rather than fixed names.
            using (var input = program.GetManifestResourceStream("Students.students.xml"))
                students = XElement.Load(input).Elements().ToList();
            var output = EntryPoint.Run(program);
            // StringSplitOptions.None keeps the empty lines, which Section relies on to find where
            // each block ends.
            var lines = output.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            // Formats one record as an expected line, e.g. "Jan Novak, 410001, Informatics, group
            // 1", in the order the records appear in the XML.
            Func<Func<XElement, bool>, IEnumerable<string>> listed = which => students.Where(which).Select(s => string.Format(
                "{0} {1}, {2}, {3}, group {4}", (string)s.Attribute("Name"), (string)s.Attribute("Surname"),
                (string)s.Attribute("UCO"), (string)s.Attribute("Study"), (string)s.Attribute("GroupNumber")));
            Assert.Equal(listed(s => (string)s.Attribute("Gender") == "male"), Section(lines, "Male students:"));
            Assert.Equal(listed(s => (string)s.Attribute("Gender") == "female"), Section(lines, "Female students:"));
            // Each distinct Study value is itself used as a section title.
            foreach (var study in students.Select(s => (string)s.Attribute("Study")).Distinct())
                Assert.Equal(listed(s => (string)s.Attribute("Study") == study), Section(lines, study));
            // Only the format is checked: digits, a dot, exactly two decimals and a closing
            // period; the value itself is not checked.
            Assert.Matches(@"The average score is \d+\.\d\d\.", output);
        }

        static IEnumerable<string> Section(string[] lines, string title)
        {
            // Takes the lines after the first line equal to the title, up to the next empty line;
            // a missing title gives an empty sequence, so any non-empty expected listing fails.
            return lines.SkipWhile(l => l != title).Skip(1).TakeWhile(l => l != "");
        }
    }

    public class StudentTests
    {
        static Student NewStudent()
        {
            return new Student("Jan", "Novak", 410001, "Informatics", 1, Student.Genders.Male);
        }

        [Fact]
        public void IncreaseScoreRejectsNegativeValuesAndTotalsAbove40()
        {
            var student = NewStudent();
            Assert.Throws<ArgumentException>(() => student.IncreaseScore(-1));
            Assert.Equal(30, student.IncreaseScore(30));
            // Adding 11 to 30 would give 41, over the limit of 40; the failed call leaves the
            // score at 30, and adding 10 to reach exactly 40 is accepted.
            Assert.Throws<InvalidOperationException>(() => student.IncreaseScore(11));
            Assert.Equal(30, student.Score);
            Assert.Equal(40, student.IncreaseScore(10));
        }

        /// <summary>
        /// These cases pin the grade boundaries: 22 gives F, 23 gives E, 27 through 30 give D, 31
        /// gives C, 35 gives B and 38 gives A.
        /// </summary>
        [Theory]
        [InlineData(22, "F")]
        [InlineData(23, "E")]
        [InlineData(27, "D")]
        [InlineData(30, "D")]
        [InlineData(31, "C")]
        [InlineData(35, "B")]
        [InlineData(38, "A")]
        public void GradeFollowsTheScoreBounds(int score, string grade)
        {
            var student = NewStudent();
            student.IncreaseScore(score);
            Assert.Equal(grade, student.Grade.ToString());
        }

        [Fact]
        public void FromXMLReadsGenderIgnoringCaseAndThrowsOnAMissingAttribute()
        {
            var element = XElement.Parse(
                "<Student Name=\"Eva\" Surname=\"Svobodova\" UCO=\"410002\" Study=\"Informatics\" GroupNumber=\"1\" Gender=\"FEMALE\" />");
            Assert.Equal(Student.Genders.Female, Student.FromXML(element).Gender);
            element.Attribute("UCO").Remove();
            // With UCO missing, the reader fails with a NullReferenceException rather than a
            // dedicated validation exception.
            Assert.Throws<NullReferenceException>(() => Student.FromXML(element));
        }
    }
}
