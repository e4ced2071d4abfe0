/*
 * Models a student with identity and study details plus a score capped at 40, from which a letter
 * grade is derived. Instances come from the public constructor or from FromXML. Either way the
 * score starts at zero and changes only through IncreaseScore.
 */
using System;
using System.Xml.Linq;

namespace Students {
    class Student {
        public enum Genders {
            Male, Female,
        }

        public enum Grades {
            A, B, C, D, E, F
        }

        // Name & surname
        public string Name {get; private set;}
        public string Surname {get; private set;}

        // UČO
        public int UCO {get; private set;}

        // Study and group
        public string Study {get; private set;}
        public int GroupNumber {get; private set;}

        // Additional
        public Genders Gender {get; private set;}
        public int Score {get; private set;}

        /// <summary>
        /// A negative increment throws ArgumentException, and one that would push the total past 40
        /// throws InvalidOperationException; both leave Score unchanged. For example, at 38 adding
        /// 3 fails and adding 2 gives 40.
        /// </summary>
        public int IncreaseScore(int by) {
            if (by < 0)
                throw new ArgumentException("Score can't be increased by a negative value!");
            if (Score + by > 40)
                throw new InvalidOperationException("Can't increase score above 40!");

            Score += by;
            return Score;
        }

        /// <summary>
        /// Thresholds are checked lowest first, so 22 is F, 23 is E, 30 is D, 35 is B, and 38 or
        /// more is A.
        /// </summary>
        public Grades Grade {
            get {
                if (Score < 23)
                    return Grades.F;
                else if (Score < 27)
                    return Grades.E;
                else if (Score < 31)
                    return Grades.D;
                else if (Score < 35)
                    return Grades.C;
                else if (Score < 38)
                    return Grades.B;
                else
                    return Grades.A;
            }
        }

        /// <summary>
        /// Every attribute must be present, or reading Value throws. Gender matches ignoring case,
        /// so "female" parses.
        /// </summary>
        public static Student FromXML(XElement element) {
            return new Student {
                Name = element.Attribute("Name").Value,
                Surname = element.Attribute("Surname").Value,
                UCO = Int32.Parse(element.Attribute("UCO").Value),
                Study = element.Attribute("Study").Value,
                GroupNumber = Int32.Parse(element.Attribute("GroupNumber").Value),
                Gender = (Genders)Enum.Parse(typeof(Genders), element.Attribute("Gender").Value, ignoreCase: true),
            };
        }

        /// <summary>
        /// Used by FromXML's object initializer, so outside code must use the full constructor.
        /// </summary>
        Student() {}
        public Student(string name, string surname, int uco, string study, int groupNumber, Genders gender) {
            Name = name;
            Surname = surname;
            UCO = uco;
            Study = study;
            GroupNumber = groupNumber;
            Gender = gender;
        }

        public override string ToString() {
            return String.Format("{0} {1}, {2}, {3}, group {4}", Name, Surname, UCO, Study, GroupNumber);
        }
    }
}
