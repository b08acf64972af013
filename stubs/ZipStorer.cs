// Stand-in for the small ZipStorer zip library, which no package registry here serves. It holds
// only what tInterrogationClass calls and hands the zip work on to System.IO.Compression, whose
// ZipArchive keeps no archive or entry comments on .NET Framework, so comments are dropped.
using System.IO;
using System.Text;

namespace System.IO.Compression
{
    public class ZipStorer
    {
        public enum Compression
        {
            Deflate
        }

        /// <summary>
        /// Entry names are written in UTF-8 when set before the first AddFile.
        /// </summary>
        public bool EncodeUTF8;

        private FileStream ZipFileStream;
        private ZipArchive Archive;

        public static ZipStorer Create(string AFilename, string AComment)
        {
            return new ZipStorer { ZipFileStream = new FileStream(AFilename, FileMode.Create, FileAccess.ReadWrite) };
        }

        public void AddFile(Compression AMethod, string APathname, string AFilenameInZip, string AComment)
        {
            if (Archive == null)
                Archive = new ZipArchive(ZipFileStream, ZipArchiveMode.Create, false, EncodeUTF8 ? Encoding.UTF8 : null);
            using (Stream AEntryStream = Archive.CreateEntry(AFilenameInZip, CompressionLevel.Optimal).Open())
            using (FileStream ASourceStream = File.OpenRead(APathname))
                ASourceStream.CopyTo(AEntryStream);
        }

        public void Close()
        {
            if (Archive != null)
                Archive.Dispose();
            ZipFileStream.Dispose();
        }
    }
}
