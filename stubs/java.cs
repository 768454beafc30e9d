// Stand-in for IKVM's java.io and java.util.zip, which are not served here: only the members
// that CompressPST's ZipFolder calls, handing the work on to System.IO.Compression's ZipArchive.
using System.IO;
using System.IO.Compression;

namespace java.io
{
    public class OutputStream
    {
        internal Stream Stream;

        public void close()
        {
            Stream.Dispose();
        }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name)
        {
            Stream = new FileStream(name, FileMode.Create, FileAccess.Write);
        }
    }

    public class InputStream
    {
        internal Stream Stream;

        // as in Java: the number of bytes read, or -1 at the end of the stream
        public int read(sbyte[] b)
        {
            int size = Stream.Read((byte[])(object)b, 0, b.Length);
            return size == 0 && b.Length > 0 ? -1 : size;
        }

        public void close()
        {
            Stream.Dispose();
        }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(string name)
        {
            Stream = new FileStream(name, FileMode.Open, FileAccess.Read);
        }
    }
}

namespace java.util.zip
{
    public class ZipEntry
    {
        internal readonly string Name;

        public ZipEntry(string name)
        {
            Name = name;
        }
    }

    public class ZipOutputStream
    {
        readonly ZipArchive _archive;
        CompressionLevel _level = CompressionLevel.Optimal;
        Stream _entry;

        public ZipOutputStream(java.io.OutputStream output)
        {
            _archive = new ZipArchive(output.Stream, ZipArchiveMode.Create);
        }

        // 0 stores, 1 to 4 favour speed, 5 to 9 (9 is the best) favour size
        public void setLevel(int level)
        {
            // Java rejects levels outside -1 to 9 and takes -1 as its default; here negatives give
            // Fastest and anything above 4 gives Optimal.
            _level = level == 0 ? CompressionLevel.NoCompression : level < 5 ? CompressionLevel.Fastest : CompressionLevel.Optimal;
        }

        public void putNextEntry(ZipEntry entry)
        {
            closeEntry();
            _entry = _archive.CreateEntry(entry.Name, _level).Open();
        }

        public void write(sbyte[] b, int off, int len)
        {
            _entry.Write((byte[])(object)b, off, len);
        }

        public void closeEntry()
        {
            if (_entry != null)
            {
                _entry.Dispose();
                _entry = null;
            }
        }

        public void close()
        {
            closeEntry();
            _archive.Dispose();
        }
    }
}
