using System;
using System.Reflection;

namespace Licensing
{
    /// <summary>
    /// The details of this desktop client: its publisher, version, machine and platform.
    /// </summary>
    public class a : ValidationTargets
    {
        public override Publisher Product
        {
            get { return Publisher.WelmeBex; }
        }

        public override string ProductId
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public override string Limits
        {
            get { return Environment.MachineName; }
        }

        public override ClientPlatform cZb
        {
            get { return ClientPlatform.WindowsDesktop; }
        }
    }
}
