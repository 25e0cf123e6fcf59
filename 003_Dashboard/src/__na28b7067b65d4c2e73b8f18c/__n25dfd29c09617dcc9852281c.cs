using System;

namespace __na28b7067b65d4c2e73b8f18c
{
    /// <summary>
    /// The result of checking one licensed item.
    /// </summary>
    public class __n25dfd29c09617dcc9852281c
    {
    }
}
