/*
 * Loads students from an XML resource embedded in the assembly, runs LINQ queries over them and
 * prints each result. Main reads the list once and randomly raises every score. It then lists
 * passed and failed students, builds notes keyed by UCO and joins them to names. The Extensions
 * helpers grade students and apply an action to each element.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Students {
	class Program {
		static void Print(string title, System.Collections.IEnumerable objs) {
			Console.WriteLine(title);
			foreach (var obj in objs) Console.WriteLine(obj);
			Console.WriteLine();
		}

		static List<Student> ReadStudents() {
			List<Student> students;
			// The resource name must match the embedded students.xml, and each child element of
			// its root becomes one Student via FromXML.
			using (var input = Assembly.GetAssembly(typeof(Program)).GetManifestResourceStream("Students.students.xml")) {
				var doc = XElement.Load(input);
				students = doc.Elements().Select(student => Student.FromXML(student)).ToList();
			}

			return students;
		}

		static void Main(string[] args) {
			var students = ReadStudents();

			// all male / female students
			var male = from s in students where s.Gender == Student.Genders.Male select s;
			Print("Male students:", male);
			var female = students.Where(s => s.Gender == Student.Genders.Female);
			Print("Female students:", female);

			// grade students
			students.RandomlyGradeStudents();

			// all students who passed and sorted from the best 
			var passedStudents = students
				.Where(s => s.Grade != Student.Grades.F);
			Print("Passed students:", passedStudents);
			// This is a deferred query, so it is sorted again both when printed and when iterated
			// below; it gives the same ten because scores do not change in between.
			var top10Students = passedStudents.OrderByDescending(s => s.Score).Take(10);
			Print("Top 10 passed students:", top10Students);

			// UCOs of all failed students
			var failedUCO =
				from s in students
				where Student.Grades.F == s.Grade
				select s.UCO;

			Console.WriteLine("UCOs of failed students:");
			Console.WriteLine(string.Join(", ", failedUCO));
			Console.WriteLine();

			// create notes for top 10 students
			var teacherNotes = new List<TeacherNote>();
			foreach (var student in top10Students) {
				var note = new TeacherNote() {
					UCO = student.UCO,
					Note = "Congratulate on making it to the top 10!",
				};
				teacherNotes.Add(note);
			}

			// create notes for E students
			students.Where(s => s.Grade == Student.Grades.E)
				.Run(s => teacherNotes.Add(
					new TeacherNote() {
						UCO = s.UCO,
						Note = "Recommend to spend more time preparing...",
					}
				));

			// combine students with notes
			var combine = from student in students
						  join note in teacherNotes on student.UCO equals note.UCO
						  select new {
							  FullName = student.Name + " " + student.Surname,
							  Note = note.Note
						  };
			// A student with two notes, such as a top-10 student graded E, appears twice in this
			// join; students with no note do not appear.
			Console.WriteLine("Students with notes:");
			combine.Run(s => {
				Console.WriteLine("{0}: {1}", s.FullName, s.Note);
			});
			Console.WriteLine();

			// create lookup from UCO to student
			var uco2student = students.ToDictionary(s => s.UCO, s => s);

			// group students by study
			var studiesGroups = students.GroupBy(s => s.Study);
			studiesGroups.Run(group => Print(group.Key, group));

			// average score
			var averageScore = students.Average(s => s.Score);
			// Average throws if the student list is empty.
			Console.WriteLine("The average score is {0:0.00}.", averageScore);

			Console.ReadLine();
		}
	}

	static class Extensions {
		/// <summary>
		/// Adds 10 to 39 points to every student, since Next(30) returns 0 through 29.
		/// </summary>
		public static void RandomlyGradeStudents(this IEnumerable<Student> students) {
			var r = new Random();
			foreach (var student in students)
				student.IncreaseScore(10 + r.Next(30));
		}
		

		public static void Run<T>(this IEnumerable<T> xs, Action<T> f) {
			foreach (var x in xs) {
				f(x);
			}
		}
		
		/// <summary>
		/// Unlike Run, Do is lazy: the action runs for each element only as the returned sequence
		/// is enumerated.
		/// </summary>
		public static IEnumerable<T> Do<T>(this IEnumerable<T> xs, Action<T> f) {
			foreach (var x in xs) {
				f(x);
				yield return x;
			}
		}
	}
}
