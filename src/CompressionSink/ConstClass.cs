/*
 * Holds two public integer constants, 3000 and 1000000.
 */
namespace CompressionSink
{
    public class ConstClass
    {
        /// <summary>
        /// Const values compile into callers, so dependent assemblies need rebuilding after
        /// changes.
        /// </summary>
        public const int LEVEL1COM = 3000;
        public const int LEVEL2COM = 1000000;

    }
}
