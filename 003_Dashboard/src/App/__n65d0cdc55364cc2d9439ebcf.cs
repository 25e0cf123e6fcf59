namespace App
{
    /// <summary>
    /// The terminal's module entries, hidden strings of the program: the encoded text is not part
    /// of this build, so each entry is a placeholder made from its own name.
    /// </summary>
    internal static class __n65d0cdc55364cc2d9439ebcf
    {
        internal static readonly string __n6b80940134feac882f8e6779 = "__n6b80940134feac882f8e6779";
        internal static readonly string __nf7b539980ffcbc74949e42f9 = "__nf7b539980ffcbc74949e42f9";
        internal static readonly string __n6f2f7e2f990ff6b12ae848be = "__n6f2f7e2f990ff6b12ae848be";
        internal static readonly string __ne5a8db0c2f1b198cb96b9aad = "__ne5a8db0c2f1b198cb96b9aad";
        internal static readonly string __n57db72c7d0b335f65c73f6cd = "__n57db72c7d0b335f65c73f6cd";
    }
}
