using System;
using System.IO;

namespace DRABEVIK
{
    public static class QITAObjects
    {
        /// <summary>
        /// Gets the folder where the external analyzers live.
        /// </summary>
        public static string GetQITAAnalyzersDirectory()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Analyzers");
        }
    }
}
