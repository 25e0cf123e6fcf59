namespace Archive
{
    public abstract partial class ArchiveReader
    {

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }
    }
}
