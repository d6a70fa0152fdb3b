/*
 * Adds a public FileStream field to the partial LibUpdate class.
 */
using System.IO;

namespace AutoUpdaterLib
{
    public partial class LibUpdate
    {
        public FileStream oFile;
    }
}
