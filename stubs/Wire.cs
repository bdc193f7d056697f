/*
 * Part of the stand-ins (see RViewerStandIn): the frames the control stand-ins and
 * GateServerStandIn send each other over TCP. A frame is a type byte, the payload length as an
 * int, then the payload.
 */
namespace NRControlViewerStubs
{
    internal static class Wire
    {
        internal static void Write(System.IO.Stream s, byte type, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 5];
            frame[0] = type;
            System.BitConverter.GetBytes(payload.Length).CopyTo(frame, 1);
            payload.CopyTo(frame, 5);
            s.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Throws EndOfStreamException, an IOException, when the link ends inside or before a frame.
        /// </summary>
        internal static byte[] Read(System.IO.Stream s, out byte type)
        {
            byte[] header = Fill(s, 5);
            type = header[0];
            return Fill(s, System.BitConverter.ToInt32(header, 1));
        }

        private static byte[] Fill(System.IO.Stream s, int size)
        {
            byte[] buffer = new byte[size];
            for (int done = 0; done < size; )
            {
                int n = s.Read(buffer, done, size - done);
                if (n <= 0)
                    throw new System.IO.EndOfStreamException();
                done += n;
            }
            return buffer;
        }

        internal static byte[] Payload(System.Action<System.IO.BinaryWriter> write)
        {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            using (System.IO.BinaryWriter w = new System.IO.BinaryWriter(m))
                write(w);
            return m.ToArray();
        }

        internal static System.IO.BinaryReader Reader(byte[] payload)
        {
            return new System.IO.BinaryReader(new System.IO.MemoryStream(payload));
        }

        internal static void Bytes(System.IO.BinaryWriter w, byte[] data)
        {
            w.Write(data.Length);
            w.Write(data);
        }

        internal static byte[] Bytes(System.IO.BinaryReader r)
        {
            return r.ReadBytes(r.ReadInt32());
        }
    }
}
