using System.Collections.Generic;

namespace _BRANELIA
{
    /// <summary>
    /// The application's side of SingleInstance: it takes the command line of a later start.
    /// </summary>
    public interface IListValidator
    {
        bool Validate(IList<string> args);
    }
}
