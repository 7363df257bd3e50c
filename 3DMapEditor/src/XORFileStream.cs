/*
 * Stream over a file that XORs every byte with one key on the standard Read, ReadByte, Write and
 * WriteByte calls, while the Plane methods pass bytes through unchanged. XOR with the same key
 * undoes itself, so data written through this class reads back as written when the key matches.
 * Position, length, seeking and flushing go straight to the inner FileStream. The key is static,
 * so SetKey applies to every open instance at once.
 */
using System.IO;

namespace _3DMapEditor
{
    /// <summary>
    /// 切り捨てたメソッド・プロパティは少なくともVisual Studio 2013では使われていないものです。
    /// <see cref="https://msdn.microsoft.com/ja-jp/library/system.io.stream.aspx"/>に定義されているものです。
    /// </summary>
    class XORFileStream : Stream
    {
        public override long Position
        {
            get
            {
                return file_stream.Position;
            }
            set
            {
                file_stream.Position = value;
            }
        }
        public override bool CanWrite
        {
            get
            {
                return file_stream.CanWrite;
            }
        }
        public override bool CanRead
        {
            get
            {
                return file_stream.CanRead;
            }
        }
        public override bool CanSeek
        {
            get
            {
                return file_stream.CanSeek;
            }
        }
        public override long Length
        {
            get
            {
                return file_stream.Length;
            }
        }
        public override void SetLength(long value)
        {
            file_stream.SetLength(value);
        }
        public override long Seek(long offset, SeekOrigin origin)
        {
            return file_stream.Seek(offset, origin);
        }
        public override void Flush()
        {
            file_stream.Flush();
        }

        /// <summary>
        /// Shared by all instances; changing it in the middle of a file makes later bytes use the
        /// new key.
        /// </summary>
        private static byte key;
        private FileStream file_stream;
        public string file_path;
        public XORFileStream(string path, FileMode mode)
        {
            // file_path is kept only for GetFilePath.
            file_path = path;
            file_stream = new FileStream(path, mode);
        }
        public string GetFilePath()
        {
            return file_path;
        }
        public static void SetKey(byte key)
        {
            XORFileStream.key = key;
        }
        /// <summary>
        /// Raw access with no XOR, sharing the same file position as the transformed methods, so
        /// mixing them on one file means tracking which bytes were transformed.
        /// </summary>
        public int PlaneReadByte()
        {
            return file_stream.ReadByte();
        }
        public int PlaneRead(byte[] buffer, int offset, int count)
        {
            return file_stream.Read(buffer, offset, count);
        }
        public void PlaneWriteByte(byte value)
        {
            file_stream.WriteByte(value);
        }
        public void PlaneWrite(byte[] array, int offset, int count)
        {
            file_stream.Write(array, offset, count);
        }
        public override int ReadByte()
        {
            // End of stream (-1) is passed on as it is, so callers can detect the end.
            int value = file_stream.ReadByte();
            return value < 0 ? value : key ^ value;
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            int size = file_stream.Read(buffer, offset, count);
            // Only the bytes actually read are transformed; for example, offset 4, count 10 and 6
            // bytes read change buffer[4] through buffer[9].
            for(int i = offset; i < offset + size; i++)
            {
                buffer[i] ^= key;
            }
            return size;
        }
        public override void WriteByte(byte value)
        {
            // The int result of the XOR is cast back to a byte before writing.
            file_stream.WriteByte((byte)(key ^ value));
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            // The bytes are scrambled in a copy, so the caller's buffer is left as it was.
            byte[] scrambled = new byte[count];
            for (int i = 0; i < count; i++)
            {
                scrambled[i] = (byte)(buffer[offset + i] ^ key);
            }
            file_stream.Write(scrambled, 0, count);
        }
        public override void Close()
        {
            // Closes the inner FileStream, which releases the file.
            file_stream.Close();
        }
    }
}
