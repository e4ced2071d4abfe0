namespace Students
{
    internal static class Module1
    {
        /// <summary>
        /// Process-wide static field, zero until assigned, readable and writable from anywhere.
        /// </summary>
        public static int FatherNo;
    }
}
