using System.Linq;

namespace DRABEVIK
{
    public static class DNAFileFormats
    {
        /// <summary>
        /// Drops the FASTA header lines (starting with '>') and the line breaks, leaving the nucleotide string.
        /// </summary>
        public static string RemoveFNAInfoHeaders(string s)
        {
            return string.Concat(s.Split('\n').Select(line => line.TrimEnd('\r')).Where(line => !line.StartsWith(">")));
        }
    }
}
