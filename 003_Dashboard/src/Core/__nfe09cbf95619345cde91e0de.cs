using System;

namespace Core
{
    /// <summary>
    /// Names.
    /// </summary>
    public class __nfe09cbf95619345cde91e0de
    {
    }
}
