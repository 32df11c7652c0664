// Stand-in: Java side of NanoHTTPD's DefaultTempFileManager, keeps and clears the temp files of one request (C# replacement reached through the JNI stand-in).
using System;
using System.Collections.Generic;

namespace org.nanohttpd.protocols.http.tempfiles
{
    public class DefaultTempFileManager : ITempFileManager
    {
        private readonly List<ITempFile> tempFiles = new List<ITempFile>();

        public DefaultTempFileManager()
        {
        }

        /// <summary>Deletes every file this manager made.</summary>
        public virtual void clear()
        {
            foreach (ITempFile tempFile in tempFiles)
            {
                try
                {
                    tempFile.delete();
                }
                catch (Exception e)
                {
                    org.nanohttpd.protocols.http.NanoHTTPD.LOG.log("A temporary file was left behind: " + tempFile.getName(), e);
                }
            }
            tempFiles.Clear();
        }

        public virtual ITempFile createTempFile(string filename_hint)
        {
            DefaultTempFile tempFile = new DefaultTempFile();
            tempFiles.Add(tempFile);
            return tempFile;
        }
    }
}
