namespace Archive
{
    /// <summary>
    /// A packet sent to the archive: a one-byte code, then its payload.
    /// </summary>
    public class Packet
    {
        private byte code;
        private byte[] payload;

        public Packet(byte code, byte[] payload)
        {
            this.code = code;
            this.payload = payload ?? new byte[0];
        }

        public byte Code
        {
            get { return code; }
        }

        public byte[] Payload
        {
            get { return payload; }
        }

        /// <summary>
        /// The code byte followed by the payload, as the packet goes on the wire.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bytes = new byte[payload.Length + 1];
            bytes[0] = code;
            payload.CopyTo(bytes, 1);
            return bytes;
        }
    }
}
