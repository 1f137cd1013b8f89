// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;

namespace MetroFramework.Components
{
    /// <summary>
    /// The forms create one of these but use none of its members; it is kept so the designer
    /// code compiles.
    /// </summary>
    public class MetroStyleExtender : Component
    {
        public MetroStyleExtender()
        {
        }

        public MetroStyleExtender(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
