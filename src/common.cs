/*
 * Holds the program's shared software name and version number as static fields.
 */
namespace Editor
{
    internal class common
    {
        public static int versionNo = 102;
        public static string softwardName = "数学公式编辑器";
    }
}
