/*
 * Reads a text resource embedded in the assembly that defines T and returns its whole contents as
 * one string.
 */
using System.IO;
using System.Reflection;

namespace Initialisation
{
    public class EmbeddedTextFileIO<T> : IEmbeddedTextFileIO
    {
        public string ReadFile(string resourceName)
        {
            var assembly = typeof(T).GetTypeInfo().Assembly;
            var stream = assembly.GetManifestResourceStream(resourceName);

            var textFileToRead = "";
            // A missing resource gives an empty string rather than an exception;
            // StaticFeatureToggleConfig turns that into an empty flag set.
            if (stream == null)
            {
                return textFileToRead;
            }

            using (var reader = new StreamReader(stream))
            {
                textFileToRead = reader.ReadToEnd();
            }

            return textFileToRead;
        }
    }

    public interface IEmbeddedTextFileIO
    {
        string ReadFile(string resourceName);
    }
}
