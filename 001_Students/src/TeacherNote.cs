/*
 * Holds a message for one student, matched to students by UCO.
 */
namespace Students {
    class TeacherNote {
        public int UCO { get; set; }
        public string Note { get; set; }
    }
}
