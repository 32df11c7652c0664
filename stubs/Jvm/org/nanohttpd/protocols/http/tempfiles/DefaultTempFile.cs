// Stand-in: Java side of NanoHTTPD's DefaultTempFile, a file in the system temp directory (C# replacement reached through the JNI stand-in).
using System;
using System.IO;

namespace org.nanohttpd.protocols.http.tempfiles
{
    public class DefaultTempFile : ITempFile
    {
        private readonly string file;
        private Stream lastOpened;

        /// <summary>Creates a new, uniquely named, empty file in the system temp directory.</summary>
        public DefaultTempFile()
        {
            file = Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N"));
            using (new FileStream(file, FileMode.CreateNew, FileAccess.Write))
            {
            }
        }

        /// <summary>Closes the stream handed out last and removes the file.</summary>
        public virtual void delete()
        {
            try
            {
                lastOpened?.Dispose();
            }
            catch (Exception)
            {
                // closing quietly
            }
            lastOpened = null;
            File.Delete(file);
        }

        /// <summary>The full path of the file.</summary>
        public virtual string getName()
        {
            return file;
        }

        /// <summary>A writable stream over the file (its content starts over).</summary>
        public virtual Stream open()
        {
            lastOpened = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            return lastOpened;
        }
    }
}
