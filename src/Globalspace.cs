/*
 * Static references to the shared Settings and Mainform, plus a dialog flag.
 */
namespace test
{
    public static class Globalspace
    {
        public static Settings config;
        public static Mainform main;
        public static bool dialog;
    }
}
