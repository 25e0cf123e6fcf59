namespace Archive
{
    /// <summary>
    /// One numbered piece of an archive as it is transferred.
    /// </summary>
    public class Chunk
    {
        private ushort index;
        private byte[] data;

        public Chunk(ushort index, byte[] data)
        {
            this.index = index;
            this.data = data;
        }
    }
}
